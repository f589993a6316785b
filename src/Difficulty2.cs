using UnityEngine;

/// <summary>
///I组 比例：7:2:1:无
///简单： 7    困难：3
/// </summary>
public class Difficulty2 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.7, 0.2 and 0.1; the difficulty share stays zero.
    /// </summary>
    public Difficulty2(int Level) :base(Level)
    {
        easyPercent = 0.7f;
        mediumPercent = 0.2f;
        higherPercent = 0.1f;
    }
}
