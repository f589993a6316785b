/*
 * Fills the inherited obstacles list with one still Easy piece, a sector or a straight one, chosen
 * by GetRandNumber(2); results other than 1 or 2 add nothing.
 */
using UnityEngine;

[System.Serializable]
public class EasyObstacle : ObstacleType
{
    public EasyObstacle()
    {
        switch (GetRandNumber(2))
        {
            case 1:
                StaticSector();
                break;
            case 2:
                StraightDoor();
                break;
        }
    }
    public void StaticSector()
    {
        obstacles.Add(new Obstacle(ObstacleLevel.Easy, ModelType.Sector, RotateType.Null, RotateDirection.Clockwise));
    }
    public void StraightDoor()
    {
        obstacles.Add(new Obstacle(ObstacleLevel.Easy, ModelType.Straight, RotateType.Null, RotateDirection.Clockwise));
    }
}
