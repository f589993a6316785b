/// <summary>
/// Two obstacle model shapes, numbered in declared order: Sector 0, Straight 1.
/// </summary>
public enum ModelType
{
    Sector,
    Straight,
}
