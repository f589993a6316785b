/// <summary>
/// Two turning directions, numbered in order: Clockwise 0, AntiClockwise 1.
/// </summary>
public enum RotateDirection
{
    Clockwise,
    AntiClockwise,
}
