/*
 * Connects the theme and rank buttons to load the scene named by the matching constant, and shows,
 * hides or quits through its own game object. Listeners are added in OnEnable and removed in
 * OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class UIButton : MonoBehaviour
{


    private const string RankSceneName = "Rank";
    private const string ThemeSceneName = "Theme";

    public Button option;
    public Button rank;
    public Button theme;
    public Button share;
    public Button sound;
    public Button shake;

    public void Hide()
    {
        gameObject.SetActive(false);
    }
    public void Show()
    {
        gameObject.SetActive(true);
    }
   
    /// <summary>
    /// Paired with OnDisable: without that removal, each re-enable would add a duplicate listener,
    /// running the handler more than once per click.
    /// </summary>
    public void OnEnable()
    {
        theme.onClick.AddListener(OnTheme);
        rank.onClick.AddListener(OnRank);
    }

    void OnRank()
    {
        
        SceneManager.LoadScene(RankSceneName);
        Debug.Log("Ranka按钮");
    }

    void OnTheme()
    {
     
        SceneManager.LoadScene(ThemeSceneName);
        Debug.Log("皮肤按钮");
    }

    public void ExitGame()
    {
        Application.Quit ();
    }
    public void OnDisable()
    {
        theme.onClick.RemoveListener(OnTheme);
        rank.onClick.RemoveListener(OnRank);
    }
}
