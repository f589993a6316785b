using UnityEngine;

/// <summary>
///I 组 比例：8:2 :无 :无
///简单： 8    困难：2 
/// </summary>
public class Difficulty1 : LevelDifficultyGenerator
{
    /// <summary>
    /// Tier shares are 0.8 and 0.2; the unset higher and difficulty shares stay zero.
    /// </summary>
    public Difficulty1(int Level) :base(Level)
    {
        easyPercent = 0.8f;
        mediumPercent = 0.2f;
    }
}
