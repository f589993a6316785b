using UnityEngine;

/// <summary>
///II 组 比例：3:2.5:2:2.5
///简单： 3    困难：7
/// </summary>
public class Difficulty6 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.3, 0.25, 0.2 and 0.25, summing to one.
    /// </summary>
    public Difficulty6(int Level) :base(Level)
    {
        easyPercent = 0.3f;
        mediumPercent = 0.25f;
        higherPercent = 0.2f;
        difficultyPercent = 0.25f;
    }
}
