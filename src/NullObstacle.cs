/*
 * Floor type with no obstacles; its inherited list stays empty.
 */
using System;

[Serializable]
public class NullObstacle : ObstacleType
{
    public NullObstacle()
    {
    }
}
