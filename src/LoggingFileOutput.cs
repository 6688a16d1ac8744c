/*
 * Reports the resolved path and rolling interval of the default file sink. The module creates one
 * singleton and fills it only after the logger is built, so Path stays null when the sink is
 * disabled or replaced, or when configuration fails.
 */
using Serilog;

namespace Ixvidor.Logging;

/// <summary>
/// Reports the realized Ixvidor-owned default file sink.
/// </summary>
public sealed class LoggingFileOutput
{
    internal LoggingFileOutput()
    {
    }

    /// <summary>
    /// Gets the resolved file path rolled by Serilog's File sink, or null without an enabled File sink.
    /// </summary>
    public string? Path { get; private set; }

    /// <summary>
    /// Gets the configured Serilog rolling interval.
    /// </summary>
    public RollingInterval RollingInterval { get; private set; }

    internal void Set(string path, RollingInterval rollingInterval)
    {
        Path = path;
        RollingInterval = rollingInterval;
    }
}
