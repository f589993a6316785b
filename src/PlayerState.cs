/// <summary>
/// The ball's state: bouncing, breaking through floors, or dead.
/// </summary>
public enum PlayerState
{
    NormalState,
    SpeedState,
    DeathState,
}
