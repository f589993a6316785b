/// <summary>
/// Rotation kinds that Show prints for obstacles: Null 0, OneWay 1, Round 2.
/// </summary>
public enum RotateType
{
    Null,
    OneWay,
    Round,
}
