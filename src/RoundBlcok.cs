/*
 * Always leaves speed mode, reports its floor and bounces the player before checking the streak
 * bonus.
 */
using UnityEngine;
public class RoundBlcok : Block
{
    public override void Execute(Player player)
    {
        SoundManager.Instance.PlaySound(SoundType.SpeedUpBroken);
        SpeedModel(player);
        player.Jump();
        AdditionalScore(player);
    }
}
