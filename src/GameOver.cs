/*
 * Restarts play from the game-over screen: reset asks the View to reset, then calls its
 * OnStartGame2 and sets its num back to 1. Awake publishes the instance statically.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour
{
    public Button advertisingButton;
    public Button ResetGameButton;

    public View con;

    public static GameOver instance;

    void Awake()
    {
        instance = this;
    }

    public void ResetAdGame()
    {
        reset();
    }
    public void reset()
    {
        con.ResetGame();
        con.OnStartGame2();
        con.num = 1;
    }
}
