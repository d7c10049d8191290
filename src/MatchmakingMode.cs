/// <summary>
/// Byte-backed enum with explicit values zero to two for three matchmaking modes.
/// </summary>
public enum MatchmakingMode : byte
{
    FillRoom = 0,
    SerialMatching = 1,
    RandomMatching = 2
}
