/// <summary>
/// Obstacle tiers. Easy to Difficulty are 0 to 3, as LevelController draws them by number.
/// </summary>
public enum ObstacleLevel
{
    Easy,
    Medium,
    Higher,
    Difficulty,
    Null,
    Round,
}
