/*
 * Coordinates the game's UI panels. While enabled, it wires up the game-over reset button and the
 * theme button. When play starts it hides the menu elements, and on reset it restores the level,
 * score and menu state before raising resetEvent and hiding the game-over panel. The num field
 * decides whether a player death shows the game-over panel or resets at once, and the name input
 * is shown only while GameData holds no player name.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class View : MonoBehaviour
{
    public UIButton uiButton;
    public LevelInfo levelInfo;
    public ScoreInfo scoreInfo;
    public GameBackgound gameBackgound;
    public GameOver gameOver;

    private const string SceneName = "Theme";

    public Button themeButton;

    public GameObject help;

    public SkinView skinView;


    public PlayerNameInput playerNameInput;

    public UnityEvent resetEvent;

    public int num;

    public void Awake()
    {
        // Creating the event here replaces any listeners assigned in the inspector, so subscribers
        // must add theirs after Awake.
        resetEvent = new UnityEvent();
    }


    public void OnEnable()
    {
        gameOver.ResetGameButton.onClick.AddListener(ResetGame);
        themeButton.onClick.AddListener(ShowTheme);

        AutoHandleNameInput();
    }

    void ShowTheme()
    {
        SceneManager.LoadScene(SceneName);
    }

    public void OnDisable()
    {
        themeButton.onClick.RemoveListener(ShowTheme);
        gameOver.ResetGameButton.onClick.RemoveListener(ResetGame);
    }

    internal void OnScore(int value)
    {
        scoreInfo.CurScore += value;

    }

    public void OnStartGame()
    {

        uiButton.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        gameBackgound.ShowNormalImage();
        // Clearing num makes the next death show the game-over panel; OnStartGame2 leaves num
        // unchanged.
        num = 0;

    }

    public void OnStartGame2()
    {
        uiButton.gameObject.SetActive(false);
        help.gameObject.SetActive(false);
        gameBackgound.ShowNormalImage();
    }

    public void ResetGame()
    {
        levelInfo.OnResetGame();

        scoreInfo.OnReset();

        uiButton.gameObject.SetActive(true);
        help.gameObject.SetActive(true);

        resetEvent.Invoke();

        gameOver.gameObject.SetActive(false);

    }

    public void OnPlayerDeath()
    {
        // With num at 0 the game stops on the game-over panel; any other value skips the panel and
        // resets at once.
        if (num == 0)
        {
            gameOver.gameObject.SetActive(true);
        }
        else {
            ResetGame();
        }
    }

    public void OnUnlockSkin(int arg0)
    {
        skinView.OnUnlockSkin();
    }

    public void AutoHandleNameInput()
    {
        // A null or empty name counts as missing.
        if (GameData.PlayerName == null || GameData.PlayerName.Equals(""))
            playerNameInput.gameObject.SetActive(true);
        else playerNameInput.gameObject.SetActive(false);
    }

}
