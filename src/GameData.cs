/*
 * Static access to values saved with Unity's PlayerPrefs, read and written on every property
 * access, plus ranking data held only in memory.
 */
using UnityEngine;

public class GameData
{
    public const int SkinCount = 7;
    public static int LastLevel
    {
        get
        {
            // A missing save starts at level 1; the skin unlock level below also defaults to 1.
            return PlayerPrefs.GetInt("Level", 1);
        }
        set
        {
            PlayerPrefs.SetInt("Level", value);
        }
    }
    public static void Init()
    {
        rankDatas = new RankDatas();
    }
    public static int BestScore
    {
        get
        {
            // The key is spelled BesetScore; any other spelling reads a different entry, and a
            // missing entry reads as 0.
            return PlayerPrefs.GetInt("BesetScore");
        }
        set
        {
            PlayerPrefs.SetInt("BesetScore", value);
        }
    }
    public static int SelectSkinIndex
    {
        get
        {
            return PlayerPrefs.GetInt("SelectSkinIndex");
        }
        set
        {
            PlayerPrefs.SetInt("SelectSkinIndex", value);
        }
    }
    public static int UnlockSkinLevel
    {
        get
        {
            return PlayerPrefs.GetInt("UnlockSkinLevel", 1);
        }
        set
        {
            PlayerPrefs.SetInt("UnlockSkinLevel", value);
        }
    }
    public static string PlayerName
    {
        get
        {
            return PlayerPrefs.GetString("PlayerName", null);
        }
        set
        {
            PlayerPrefs.SetString("PlayerName", value);
        }
    }
    public static int SoundState
    {
        get
        {
            // Sound and shake states read 0 when never saved.
            return PlayerPrefs.GetInt("SoundState");
        }
        set
        {
            PlayerPrefs.SetInt("SoundState", value);
        }
    }
    public static int ShakeState
    {
        get
        {
            return PlayerPrefs.GetInt("ShakeState");
        }
        set
        {
            PlayerPrefs.SetInt("ShakeState", value);
        }

    }
    /// <summary>
    /// Not persisted: Init replaces it with a new RankDatas, and GameInit swaps in the downloaded
    /// list when it arrives.
    /// </summary>
    public static RankDatas rankDatas;
}
