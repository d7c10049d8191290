/// <summary>
/// Four region choices, EU, US, Asia and Japan, with default values zero to three.
/// </summary>
public enum CloudServerRegion
{
    EU,
    US,
    Asia,
    Japan
}
