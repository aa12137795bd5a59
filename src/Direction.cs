/// <summary>
/// Single axes and their combinations, valued 0 to 6, from one axis up to all three.
/// </summary>
public enum Direction
{
    X = 0,
    Y = 1,
    Z = 2,
    XY = 3,
    YZ = 4,
    XZ = 5,
    XYZ = 6
}
