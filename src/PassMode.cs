/// <summary>
/// Four comparison modes: less, less-or-equal, greater and greater-or-equal, numbered zero to
/// three.
/// </summary>
public enum PassMode
{
    Less,
    LessEqual,
    Greater,
    GreaterEqual
}
