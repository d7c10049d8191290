/// <summary>
/// Four synchronization modes, where Off is zero and therefore the default value.
/// </summary>
public enum ViewSynchronization
{
    Off,
    ReliableDeltaCompressed,
    Unreliable,
    UnreliableOnChange
}
