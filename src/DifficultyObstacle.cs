/// <summary>
/// Fills the inherited obstacles list with one of five Difficulty-tier patterns of two or three
/// pieces, picked by GetRandNumber(5) in the constructor. Each Obstacle names its model (sector or
/// straight), its rotation kind and its direction; ObstacleBlock turns the rotation kind into a
/// back-and-forth swing (Round), a constant spin (OneWay) or no motion (Null).
/// </summary>
[System.Serializable]
public class DifficultyObstacle : ObstacleType
{
    public int rotateLoopSectorCount;
    public int oneWayRotateSectorCount;
    public int oneWayRotateStraightCount;
    public DifficultyObstacle()
    {
        // Only results 1 to 5 have a case; any other value leaves the list as it was.
        switch (GetRandNumber(5))
        {
            case 1:
                CreateDifficultyObstacle1();
                break;
            case 2:
                CreateDifficultyObstacle2();
                break;
            case 3:
                CreateDifficultyObstacle3();
                break;
            case 4:
                CreateDifficultyObstacle4();
                break;
            case 5:
                CreateDifficultyObstacle5();
                break;
        }
    }
    void CreateDifficultyObstacle1()
    {
        // Three sectors that all swing back and forth, starting clockwise.
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.Round, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.Round, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.Round, RotateDirection.Clockwise));
    }
    void CreateDifficultyObstacle2()
    {
        // Three sectors spinning clockwise nonstop.
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));
    }
    void CreateDifficultyObstacle3()
    {
        // Two pieces spinning in opposite directions: the sector clockwise, the straight piece
        // anticlockwise.
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Straight, RotateType.OneWay, RotateDirection.AntiClockwise));
    }
    void CreateDifficultyObstacle4()
    {
        // Two still sectors plus one clockwise-spinning sector.
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.Null, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.Null, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.OneWay, RotateDirection.Clockwise));
    }
    void CreateDifficultyObstacle5()
    {
        // Same as the previous pattern, but the spinning piece is straight.
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.Null, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Sector, RotateType.Null, RotateDirection.Clockwise));
        obstacles.Add(new Obstacle(ObstacleLevel.Difficulty, ModelType.Straight, RotateType.OneWay, RotateDirection.Clockwise));
    }
}
