/// <summary>
/// Five target choices, with the two Buffered members after the three plain ones.
/// </summary>
public enum PhotonTargets
{
    All,
    Others,
    MasterClient,
    AllBuffered,
    OthersBuffered
}
