/*
 * Keeps the level labels and progress slider in step with play: the labels start from
 * GameData.LastLevel and the level after it, and both a level pass and a reset set the slider back
 * to zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelInfo : MonoBehaviour
{
    public Text curLevelText;
    public Text nextLevelText;

    public Slider levelProgress;

    // Use this for initialization
    public void Awake()
    {
        curLevelText.text =GameData.LastLevel.ToString();
        nextLevelText.text = (GameData.LastLevel+1).ToString();
    }

    public void OnlevelProgressChange(float value)
    {
        levelProgress.value = value;
    }

    /// <summary>
    /// Takes the level just reached, so 5 shows as current 5 and next 6.
    /// </summary>
    public void PassLevelAction(int value)
    {
        curLevelText.text = value.ToString();
        nextLevelText.text = (value+1).ToString();
        levelProgress.value = 0;
    }

    public void OnResetGame()
    {
        curLevelText.text = GameData.LastLevel.ToString();
        nextLevelText.text = (GameData.LastLevel + 1).ToString();
        levelProgress.value = 0;
    }
}
