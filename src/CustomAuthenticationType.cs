/// <summary>
/// Byte-backed enum whose None uses 255, apart from the consecutive values zero to two.
/// </summary>
public enum CustomAuthenticationType : byte
{
    Custom = 0,
    Steam = 1,
    Facebook = 2,
    None = byte.MaxValue
}
