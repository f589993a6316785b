using UnityEngine;


/// <summary>
///II  组 比例：1:3:2.5:3.5
///简单： 01    困难：35
/// </summary>
public class Difficulty10 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.1, 0.3, 0.25 and 0.35, summing to one, the same as Difficulty8 and
    /// Difficulty9.
    /// </summary>
    public Difficulty10(int Level) :base(Level)
    {
        easyPercent = 0.1f;
        mediumPercent = 0.3f;
        higherPercent = 0.25f;
        difficultyPercent = 0.35f;
    }
}
