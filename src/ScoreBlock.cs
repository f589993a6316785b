/*
 * Scoring block: each hit extends the streak, scores at the player's level, reports its floor and
 * plays the break sound.
 */
using UnityEngine;

public class ScoreBlock : Block
{
    public override void Execute(Player player)
    {
        player.continuousNumber++;
        player.scoreEvent.Invoke(player.level);
        ObstacleFloor observableFloor = obstcaleFloorGameObject.GetComponent<ObstacleFloor>();
        player.obstacleEvent.Invoke(observableFloor);
        // From a streak count of three onward the player switches to speed mode.
        if (player.continuousNumber >= 3)
        {
            player.PlayerState = PlayerState.SpeedState;
        }
        SoundManager.Instance.PlaySound(SoundType.NomarlBroken);
    }
}
