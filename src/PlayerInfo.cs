/*
 * Bundles one player's movement settings and its score, state and event managers into a single
 * object; the constructor only stores the four references it is given.
 */
using UnityEngine;

public class PlayerInfo
{
    public PlayerController playerController;
    public ScoreManager scoreManager;
    public StateManager stateManager;
    public EventManager eventManager;

    public PlayerInfo(PlayerController playerController,
        ScoreManager scoreManager, StateManager stateManager, EventManager eventManager)
    {
        this.playerController = playerController;
        this.scoreManager = scoreManager;
        this.stateManager = stateManager;
        this.eventManager = eventManager;
    }

}
