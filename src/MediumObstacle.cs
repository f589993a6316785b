/*
 * Builds a medium-grade floor holding a single obstacle, picked at random from three layouts.
 */
using System;
using UnityEngine;

[Serializable]
public class MediumObstacle : ObstacleType
{
    public int rotateLoopSectorCount;//旋转模组顺时针的数量
    public int oneWayRotateSectorCount;//旋转模组逆时针的数量
    public int oneWayRotateStraightCount;//直线模组逆时针的数量
    public MediumObstacle()
    {
        // GetRandNumber(3) returns 1, 2 or 3, so the default branch is never taken: the result is
        // a looping sector, a one-way sector or a one-way straight door, all clockwise.
        switch (GetRandNumber(3))
        {
            case 1:
                CreateMediumObstacle1();
                break;
            case 2:
                CreateMediumObstacle2();
                break;
            case 3:
                CreateMediumObstacle3();
                break;
            default:
                break;
        }
    }

    void CreateMediumObstacle1()
    {
        obstacles.Add(new Obstacle(ObstacleLevel.Medium, ModelType.Sector, RotateType.Round, RotateDirection.Clockwise));
    }

    void CreateMediumObstacle2()
    {
        obstacles.Add(new Obstacle(ObstacleLevel.Medium, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));

    }
    void CreateMediumObstacle3()
    {
        obstacles.Add(new Obstacle(ObstacleLevel.Medium, ModelType.Straight, RotateType.OneWay, RotateDirection.Clockwise));
    }

}
