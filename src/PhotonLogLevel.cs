/// <summary>
/// Three log levels numbered zero to two, with ErrorsOnly first and default.
/// </summary>
public enum PhotonLogLevel
{
    ErrorsOnly,
    Informational,
    Full
}
