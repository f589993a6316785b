using UnityEngine;

/// <summary>
///I 组 比例：5:2.5:1.5:1
///简单： 5    困难：5
/// </summary>
public class Difficulty4 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.5, 0.25, 0.15 and 0.1, summing to one.
    /// </summary>
    public Difficulty4(int Level) :base(Level)
    {
        easyPercent = 0.5f;
        mediumPercent = 0.25f;
        higherPercent = 0.15f;
        difficultyPercent = 0.1f;
    }
}
