/// <summary>
/// Five choices: position, rotation or scale alone, position with rotation, or All.
/// </summary>
public enum OnSerializeTransform
{
    OnlyPosition,
    OnlyRotation,
    OnlyScale,
    PositionAndRotation,
    All
}
