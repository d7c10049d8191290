/// <summary>
/// Three-member enum for the X, Y and Z axes, numbered zero to two.
/// </summary>
public enum Axis3
{
    X,
    Y,
    Z
}
