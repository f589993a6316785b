/*
 * Groups the button, overlay image and particle object for one skin slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinButton : MonoBehaviour
{
    public Button button;
    public Image image;
    public GameObject skinParticle;
}
