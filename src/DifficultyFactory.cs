/*
 * Maps a level number to one of ten LevelDifficultyGenerator subclasses, one per band of ten
 * levels, and passes the level on.
 */
using UnityEngine;

public class DifficultyFactory
{
    public static LevelDifficultyGenerator CreateDifficulty(int level)
    {
        // Each bound is inclusive: level 10 gets Difficulty1, 11 gets Difficulty2 and 95 gets
        // Difficulty10; zero or negative levels land in the first band.
        if (level <= 10)
        {
            return new Difficulty1(level);
        }
        else if (level <= 20)
        {
            return new Difficulty2(level);
        }
        else if (level <= 30)
        {
            return new Difficulty3(level);
        }
        else if (level <= 40)
        {
            return new Difficulty4(level);
        }
        else if (level <= 50)
        {
            return new Difficulty5(level);
        }
        else if (level <= 60)
        {
            return new Difficulty6(level);
        }
        else if (level <= 70)
        {
            return new Difficulty7(level);
        }
        else if (level <= 80)
        {
            return new Difficulty8(level);
        }
        else if (level <= 90)
        {
            return new Difficulty9(level);
        }
        else
        {
            return new Difficulty10(level);
        }
    }
}
