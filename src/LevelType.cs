/// <summary>
/// Two kinds of level, numbered in declared order: Nomarl 0, Reward 1.
/// </summary>
public enum LevelType
{
    Nomarl,
    Reward,
}
