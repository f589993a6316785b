/*
 * Bundles the delete-obstacle, speed and death events given to its constructor into one object; it
 * creates none of them itself.
 */
using UnityEngine;

public class EventManager
{
    public DeleteObstacleEvent deleteObstacleEvent;
    public DeathEvent deathEvent;
    public SpeedEvent speedEvent;
    public EventManager(DeleteObstacleEvent deleteObstacleEvent, SpeedEvent speedEvent, DeathEvent deathEvent)
    {
        this.deleteObstacleEvent = deleteObstacleEvent;
        this.speedEvent = speedEvent;
        this.deathEvent = deathEvent;
    }
}
