/// <summary>
/// Six sound kinds, numbered in declared order from UIClick 0 to PassLevel 5.
/// </summary>
public enum SoundType
{
    UIClick,
    SpeedUpBroken,
    Jump,
    NomarlBroken,
    UnlcokSkin,
    PassLevel,
}
