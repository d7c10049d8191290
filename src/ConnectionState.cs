/// <summary>
/// Five connection states, where Disconnected is zero and so the default value.
/// </summary>
public enum ConnectionState
{
    Disconnected,
    Connecting,
    Connected,
    Disconnecting,
    InitializingApplication
}
