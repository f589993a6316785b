/*
 * UnityEvent that passes one ObstacleFloor, marked Serializable so Unity can serialize fields of
 * this type.
 */
using System;
using UnityEngine.Events;

[Serializable]
public class DeleteObstacleEvent : UnityEvent<ObstacleFloor>
{
}
