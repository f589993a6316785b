/*
 * Holds a player state, starting as NormalState; ChangeState just overwrites it.
 */
using UnityEngine;

public class StateManager
{
    public PlayerState playerState;

    public StateManager()
    {
        playerState = PlayerState.NormalState;
    }

    public void ChangeState(PlayerState state)
    {
        playerState = state;
    }
}
