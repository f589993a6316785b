/// <summary>
/// A setting's state. Open is 0, so a setting that was never stored is on.
/// </summary>
public enum OptionType
{
    Open,
    close,
}
