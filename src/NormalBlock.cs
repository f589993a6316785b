/*
 * Block the player bounces off: it checks the streak bonus, leaves speed mode with a breaking
 * sound if active, then jumps.
 */
using UnityEngine;

public class NormalBlock : Block
{
    public float minAngle;
    public float MaxAngle;
    public override void Execute(Player player)
    {
        AdditionalScore(player);
        if (player.PlayerState == PlayerState.SpeedState)
        {
            SoundManager.Instance.PlaySound(SoundType.SpeedUpBroken);
            SpeedModel(player);
        }
        player.Jump();
    }
}
