using UnityEngine;

/// <summary>
///II  组 比例：2:3:2:3
///简单： 2    困难：8
/// </summary>
public class Difficulty7 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.2, 0.3, 0.2 and 0.3, summing to one.
    /// </summary>
    public Difficulty7(int Level) :base(Level)
    {
        easyPercent = 0.2f;
        mediumPercent = 0.3f;
        higherPercent = 0.2f;
        difficultyPercent = 0.3f;
    }
}
