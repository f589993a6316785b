/*
 * Fills the inherited obstacles list with a Higher-tier pair of sectors, both swinging back and
 * forth or both spinning clockwise, chosen by GetRandNumber(2).
 */
using UnityEngine;

[System.Serializable]
public class HigherObstacle : ObstacleType
{
    public HigherObstacle()
    {
        // Only results 1 and 2 have a case; any other value adds nothing.
        switch (GetRandNumber(2))
        {
            case 1:
                CreatHigher1();
                break;
            case 2:
                CreatHigher2();
                break;
        }
    }
    void CreatHigher1()
    {
        obstacles.Add(new Obstacle(ObstacleLevel.Higher, ModelType.Sector, RotateType.Round, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Higher, ModelType.Sector, RotateType.Round, RotateDirection.Clockwise));
    }
    void CreatHigher2()
    {
        obstacles.Add(new Obstacle(ObstacleLevel.Higher, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Higher, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));
    }
}
