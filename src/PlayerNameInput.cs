/*
 * A panel that, when its OK button is clicked, copies the text shown in playerName into
 * GameData.PlayerName and then hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerNameInput : MonoBehaviour
{
    public Text playerName;
    public Button okButton;
    public InputField inputField;

    public void OnEnable()
    {
        okButton.onClick.AddListener(SaveName);
        inputField.keyboardType = TouchScreenKeyboardType.NamePhonePad;
    }

    public void OnDisable()
    {
        okButton.onClick.RemoveListener(SaveName);
    }

    void SaveName()
    {
        GameData.PlayerName = playerName.text;
        gameObject.SetActive(false);
    }
}
