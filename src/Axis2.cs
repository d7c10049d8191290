/// <summary>
/// Two-member enum for the X and Y axes, numbered zero and one.
/// </summary>
public enum Axis2
{
    X,
    Y
}
