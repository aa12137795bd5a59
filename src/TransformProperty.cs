/// <summary>
/// Names which part of a transform a value applies to: position, rotation or scale.
/// </summary>
public enum TransformProperty
{
    POSITION = 0,
    ROTATION = 1,
    SCALE = 2
}
