/// <summary>
/// Enum for choosing X, Y, or both at once as a third value.
/// </summary>
public enum AxisType
{
    X,
    Y,
    X_And_Y
}
