/*
 * Base for blocks the player touches: subclasses override Execute and may call SpeedModel, which
 * leaves speed mode and reports the block's floor through obstacleEvent.
 */
using UnityEngine;
using UnityEngine.Events;

public class Block : MonoBehaviour
{
    public GameObject obstcaleFloorGameObject;

    public virtual void Execute(Player player)
    {
    }
    public void SpeedModel(Player player)
    {
        player.PlayerState = PlayerState.NormalState;
        ObstacleFloor observableFloor = obstcaleFloorGameObject.GetComponent<ObstacleFloor>();
        player.obstacleEvent.Invoke(observableFloor);
    }
    public void AdditionalScore(Player player)
    {
        // Bonus score needs a streak of two or more.
        if (player.continuousNumber >= 2)
        {
            player.scoreEvent.Invoke(player.level);
        }
    }
}
