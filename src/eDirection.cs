/// <summary>
/// The four directions in clockwise order, valued 0 to 3 from North.
/// </summary>
public enum eDirection
{
    North,
    East,
    South,
    West,
}
