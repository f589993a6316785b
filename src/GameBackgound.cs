/*
 * Shows the game background image and swaps its sprite, picking the one at
 * GameData.SelectSkinIndex each time the component is enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameBackgound : MonoBehaviour
{
    public Image nomarlImage;

    public UnityEngine.Sprite[] sprite;

    public void ShowNormalImage()
    {
        nomarlImage.gameObject.SetActive(true);
    }

    public void OnEnable()
    {
        nomarlImage.sprite = sprite[GameData.SelectSkinIndex];
    }

    public void SetBackground(int index)
    {
        nomarlImage.sprite = sprite[index];
    }

    public void OnDisable()
    {
    }
}
