using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The in-game preview of the next skin to unlock; its button opens the skin popup.
/// </summary>
public class PreviewSkin : MonoBehaviour
{
    public Image iconImage;
    public Sprite[] iconSprites;
    public Button previewButton;
}
