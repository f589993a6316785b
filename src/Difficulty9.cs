using UnityEngine;

/// <summary>
///II 组 比例：1:3:2.5:3.5
///简单： 1    困难：35
/// </summary>
public class Difficulty9 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.1, 0.3, 0.25 and 0.35, the same as Difficulty8 and Difficulty10.
    /// </summary>
    public Difficulty9(int Level) :base(Level)
    {
        easyPercent = 0.1f;
        mediumPercent = 0.3f;
        higherPercent = 0.25f;
        difficultyPercent = 0.35f;
    }
}
