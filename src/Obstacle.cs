/*
 * Describes one obstacle piece by grade, model shape, rotation kind and direction; ObstacleFloor
 * uses modelType to choose the prefab and hands the whole object to the spawned block.
 */
using UnityEngine;
using System;

/// <summary>
/// 障碍类型
/// </summary>
[Serializable]
public class Obstacle
{
    public ObstacleLevel obstacleLevel;

    public ModelType modelType;

    public RotateType rotateType;

    public RotateDirection rotateDirection;

    public Obstacle(ObstacleLevel obstacleLevel, ModelType modelType, RotateType rotateType,RotateDirection rotateDirection= RotateDirection.Clockwise)
    {
        this.obstacleLevel = obstacleLevel;
        this.modelType = modelType;
        this.rotateType = rotateType;
        this.rotateDirection = rotateDirection;
    }
}
