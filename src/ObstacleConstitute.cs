/*
 * Holds how many floors of each kind a level has: four graded obstacle counts, plain floors
 * without obstacles and round floors, plus the level type. LevelDifficultyGenerator fills it
 * through the parameterless constructor.
 */
using UnityEngine;
using System;

/// <summary>
/// 障碍比例
/// </summary>
[Serializable]
public class ObstacleConstitute
{
    public int easyObstacleCount;
    public int mediumObstacleCount;
    public int higherObstacleCount;
    public int difficultyObstacleCount;
    public int nullObstacleCount;

    public int roundObstacleCount;

    public LevelType levelType;
    /// <summary>
    /// 障碍楼层的配置比例
    /// </summary>
    /// <param name="easyObstacleCount">简单的比例</param>
    /// <param name="mediumObstacleCount">中级的比例</param>
    /// <param name="higherObstacleCount">高级的比例</param>
    /// <param name="difficultyObstacleCount">困难的比例</param>
    public ObstacleConstitute(LevelType levelType,int easyObstacleCount, int mediumObstacleCount, int higherObstacleCount, int difficultyObstacleCount, int nullObstacleCount, int roundObstacleCount = 2)
    {
        this.easyObstacleCount = easyObstacleCount;
        this.mediumObstacleCount = mediumObstacleCount;
        this.higherObstacleCount = higherObstacleCount;
        this.difficultyObstacleCount = difficultyObstacleCount;
        this.nullObstacleCount = nullObstacleCount;

        this.roundObstacleCount = roundObstacleCount;
        this.levelType = levelType;
    }

    public ObstacleConstitute()
    {
    }
    /// <summary>
    /// Counts only the graded obstacle floors, leaving out plain and round ones; the generator
    /// subtracts this from FloorCount to size the plain floors.
    /// </summary>
    public int GetObstacleFloorCount()
    {
        return easyObstacleCount + mediumObstacleCount + higherObstacleCount+ difficultyObstacleCount;
    }
    /// <summary>
    /// Every floor of the level; for generated levels this equals FloorCount.
    /// </summary>
    public int GetTotalCount()
    {
        return GetObstacleFloorCount() + roundObstacleCount + nullObstacleCount;
    }
}
