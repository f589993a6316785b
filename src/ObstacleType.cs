/*
 * Base for floor types; subclass constructors fill its obstacle list.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/// <summary>
/// 障碍楼层类型
/// </summary>
[Serializable]
public class ObstacleType
{
    public List<Obstacle> obstacles;

    public ObstacleType()
    {
        this.obstacles = new List<Obstacle>();
    }
   
    /// <summary>
    /// Integer Random.Range excludes its maximum, so an upper of 3 yields 1, 2 or 3.
    /// </summary>
    public int GetRandNumber(int upper)
    {
        return UnityEngine.Random.Range(1, upper + 1);
    }
}
