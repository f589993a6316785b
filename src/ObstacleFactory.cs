/// <summary>
/// Maps an obstacle grade to a newly built ObstacleType subclass. Each call constructs a new
/// object, so a medium floor picks its random layout again every time. A grade outside the five
/// cases returns null, which ObstacleFloor.AddObstacleBlocks treats as nothing to add.
/// </summary>
public class ObstacleFactory
{
    public static ObstacleType CreateObstacle(ObstacleLevel obstacleLevel)
    {
        ObstacleType obstacleType = null;
        switch (obstacleLevel)
        {
            case ObstacleLevel.Easy:
                obstacleType = new EasyObstacle();
                break;
            case ObstacleLevel.Medium:
                obstacleType = new MediumObstacle();
                break;
            case ObstacleLevel.Higher:
                obstacleType = new HigherObstacle();
                break;
            case ObstacleLevel.Difficulty:
                obstacleType = new DifficultyObstacle();
                break;
            case ObstacleLevel.Null:
                obstacleType = new NullObstacle();
                break;
            default:
                break;
        }
        return obstacleType;
    }
}
