/*
 * Turns a level number into an ObstacleConstitute giving how many floors of each obstacle grade
 * the level gets. Subclasses only set the four grade percentages. Here the floor count grows by 5
 * every 10 levels from 20, and a level-seeded random base between two bounds is split by those
 * percentages. Levels 3, 8, 13 and every fifth level after them are reward levels with no graded
 * obstacles.
 */
using UnityEngine;
using System;

public abstract class LevelDifficultyGenerator
{
    const int GROWTHFACTOR = 10;
    //level的频率 与障碍楼层数量相关

    const int GROWTHVALUE = 5;
    // level每次增加的楼层数

    const int INITLEVELCOUNT = 20;
    //初始障碍楼层

    const int SPECIFIC = 2;

    protected float easyPercent;
    protected float mediumPercent;
    protected float higherPercent;
    protected float difficultyPercent;

    //障碍楼层数占level数的比例
    //障碍类型比例

    public LevelType levelType;
    public int level;

    int RandomSeed
    {
        get
        {
            return this.level;
        }
    }
 
    /// <summary>
    /// Clamp's minimum equals its value, so only the cap FloorCount-4 can change the result: level
    /// 60 gives min(40, 46) = 40, and levels 0 to 2 give 0.
    /// </summary>
    int MinRandomRange
    {
        get
        {
            // level/3*2 (0,0,2,4)
            return Mathf.Clamp(level / 3 * 2, level / 3 * 2, FloorCount - (SPECIFIC +2));
        }
    }

    int MaxRandomRange
    {
        get
        {
            // level/3*3 (0,0,3,6)
            return Mathf.Clamp(level / 3 * 3, level / 3 * 3, FloorCount - (SPECIFIC + 2));
        }
    }

    protected bool Reward
    {
        get
        {
            return (level-3)%5==0;
        }
    }

    /// <summary>
    /// Seeded by the level, every read returns the same number for that level; Next excludes its
    /// upper bound, so level 9 yields 6, 7 or 8.
    /// </summary>
    int RandObstacleFloor
    {
        get
        {
            System.Random rand = new System.Random(RandomSeed);
            return rand.Next(this.MinRandomRange, this.MaxRandomRange);
        }
    }

    protected int FloorCount
    {
        get
        {
            return this.level / GROWTHFACTOR * GROWTHVALUE + INITLEVELCOUNT;
        }
    }

    public LevelDifficultyGenerator(int level)
    {
        this.level = level;
    }

    public ObstacleConstitute CreateObstacleConstitute()
    {
        ObstacleConstitute obstacleConstitute = new ObstacleConstitute();
        if (Reward)
        {
            return CreateRewardLevel();
        }

        obstacleConstitute.levelType = LevelType.Nomarl;
        // Each grade is rounded on its own, so the sum can pass the base: base 6 at
        // 0.6/0.2/0.1/0.1 gives 4+1+1+1 = 7.
        obstacleConstitute.mediumObstacleCount = Mathf.RoundToInt(RandObstacleFloor * mediumPercent);
        obstacleConstitute.higherObstacleCount = Mathf.RoundToInt(RandObstacleFloor * higherPercent);
        obstacleConstitute.difficultyObstacleCount = Mathf.RoundToInt(RandObstacleFloor * difficultyPercent);
        
        obstacleConstitute.roundObstacleCount = 2;

        obstacleConstitute.easyObstacleCount = Mathf.RoundToInt(RandObstacleFloor * easyPercent);

        // The 2 matches the two round floors, so GetTotalCount equals FloorCount.
        obstacleConstitute.nullObstacleCount = FloorCount - obstacleConstitute.GetObstacleFloorCount() - 2;
        return obstacleConstitute;
    }

    ObstacleConstitute CreateRewardLevel()
    {
        ObstacleConstitute obstacleConstitute = new ObstacleConstitute();
        obstacleConstitute.easyObstacleCount = 0;
        obstacleConstitute.mediumObstacleCount = 0;
        obstacleConstitute.higherObstacleCount = 0;
        obstacleConstitute.difficultyObstacleCount = 0;
        obstacleConstitute.levelType = LevelType.Reward;
       
        obstacleConstitute.roundObstacleCount = 2;

        obstacleConstitute.nullObstacleCount = FloorCount - 2;

        return obstacleConstitute;
    }

}
