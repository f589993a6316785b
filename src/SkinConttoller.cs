/*
 * Runs the skin selection screen. On enable it highlights the stored selection, gives each slot
 * button its own click delegate and unlocks the slots below GameData.UnlockSkinLevel. A click on
 * an unlocked slot moves the highlight, stores the index in GameData.SelectSkinIndex and copies
 * that skin into the shared floor and block materials. The back button loads the "ball" scene.
 */
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class SkinConttoller : MonoBehaviour
{
    const string SceneName = "ball";
    public int lastSelectSkinIndex {
        get => GameData.SelectSkinIndex;
        set => GameData.SelectSkinIndex = value; 
    }

    public Image background;
    public Material[] obstacleFloorSkin;
    public Material[] obstacleBlcokSkin;
    public Sprite[] sprites;
    public Sprite selectSprite;
    public Sprite nomarlSprite;
    public Sprite questionSprite;
    public Material materialObstacleFloor;
    public Material materialObstacleBlcok;

    public Button backButton;

    public SkinButton[] buttons;

    UnityAction[] clickActions;

    public void OnEnable()
    {
        SetSelect();
        clickActions = new UnityAction[buttons.Length];
        for (int i = 0; i < buttons.Length; i++)
        {
            // ClickAction builds a new delegate on every call, so the one added here is kept for
            // OnDisable to remove.
            clickActions[i] = ClickAction(i);
            buttons[i].button.onClick.AddListener(clickActions[i]);
        }
        backButton.onClick.AddListener(OnBack);
        LockButton();
    }

    void SetSelect()
    {
        buttons[lastSelectSkinIndex].button.image.sprite = selectSprite;
    }

    void OnBack()
    {
        SceneManager.LoadScene(SceneName);
    }

    UnityAction ClickAction(int i)
    {
        // The index comes in as a parameter, so each lambda keeps its own copy instead of sharing
        // the loop variable; a shared variable would give every lambda its final value.
        return new UnityAction(() => OnButtonClick(i));
    }

    public void OnDisable()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
            buttons[i].button.onClick.RemoveListener(clickActions[i]);
        }
        backButton.onClick.RemoveListener(OnBack);
    }

    public void OnButtonClick(int index)
    {
        if (index == lastSelectSkinIndex)
            return;
        buttons[index].button.image.sprite = selectSprite;
        buttons[lastSelectSkinIndex].button.image.sprite = nomarlSprite;
        lastSelectSkinIndex = index;
        // Copying into the shared materials restyles every object that uses them without
        // reassigning any material. obstacleFloorSkin, obstacleBlcokSkin and sprites need an entry
        // for each button index.
        materialObstacleFloor.CopyPropertiesFromMaterial(obstacleFloorSkin[index]);
        materialObstacleBlcok.CopyPropertiesFromMaterial(obstacleBlcokSkin[index]);
        background.sprite = sprites[index];
    }

    public void LockButton()
    {
        for (int i = 0; i < buttons.Length; i++)
        {
           
            // Example: with UnlockSkinLevel 3, slots 0 to 2 are clickable with their particles on,
            // and slot 3 onward is disabled and shows questionSprite.
            if (i < GameData.UnlockSkinLevel)
            {
                buttons[i].button.interactable = true;
                buttons[i].image.gameObject.SetActive(false);
                buttons[i].skinParticle.SetActive(true);
            }
            else
            {
                buttons[i].button.interactable = false;
                 buttons[i].skinParticle.SetActive(false);
                buttons[i].image.sprite = questionSprite;
            }
        }
    }
}
