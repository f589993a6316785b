using UnityEngine;

/// <summary>
///I 组 比例：6:2:1:1
///简单： 6    困难：4
/// </summary>
public class Difficulty3 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.6, 0.2, 0.1 and 0.1, summing to one.
    /// </summary>
    public Difficulty3(int Level) :base(Level)
    {
        easyPercent = 0.6f;
        mediumPercent = 0.2f;
        higherPercent = 0.1f;
        difficultyPercent = 0.1f;
    }
}
