/*
 * Activates its game object on Show and holds a skin controller reference.
 */
using UnityEngine;

public class Theme : MonoBehaviour
{
    public SkinConttoller skinConttoller;
    public void Show()
    {
        gameObject.SetActive(true);
    }
}
