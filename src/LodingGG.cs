/// <summary>
/// Declares an empty class that holds no fields, properties or methods.
/// </summary>
public class LodingGG
{
}
