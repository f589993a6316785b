/*
 * Shows how many levels remain until the next multiple of five; for example, passing level 3 shows
 * 1.
 */
using UnityEngine.UI;
using UnityEngine;

public class SkinInfo : MonoBehaviour
{
    public Text text;
    int number = 5;

    public void OnPassLevel(int level)
    {
        number = 5 - (level + 1) % 5;
        text.text = string.Format("{0}", number);
    }

    public void OnEnable()
    {
        text.text = string.Format("{0}", 5 - GameData.LastLevel % 5);
    }
}
