/// <summary>
/// Internal enum of four ways of entering a game, visible only within this assembly.
/// </summary>
internal enum JoinType
{
    CreateGame,
    JoinGame,
    JoinRandomGame,
    JoinOrCreateOnDemand
}
