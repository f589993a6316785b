using UnityEngine;

/// <summary>
///II 组 比例：4:2.5:1.5:2
///简单： 4    困难：6
/// </summary>
public class Difficulty5 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.4, 0.25, 0.15 and 0.2, summing to one.
    /// </summary>
    public Difficulty5(int Level) :base(Level)
    {
        easyPercent = 0.4f;
        mediumPercent = 0.25f;
        higherPercent = 0.15f;
        difficultyPercent = 0.2f;
    }
}
