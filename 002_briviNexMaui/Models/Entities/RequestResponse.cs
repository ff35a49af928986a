namespace briviNex.Maui.Models.Entities;

/// <summary>
/// Defines the <see cref="RequestResponse" />.
/// </summary>
public enum RequestResponse
{
    /// <summary>
    /// Success is 0, so a default or unassigned RequestResponse reads as Success rather than as a
    /// failure.
    /// </summary>
    Success,
    NoNetwork,
    TimeOut,
    Cache,
    Authentication,
    Restricted,
    Connection,
    Error,
}
