using System.Diagnostics.CodeAnalysis;
using Confio;
using Microsoft.Extensions.Configuration;
using Serilog;

namespace Ixvidor.Logging;

/// <summary>
/// Configuration settings for how logs are written to text files.
/// </summary>
[SuppressMessage("Design", "MA0048:File name must match type name", Justification = "Includes settings context")]
public sealed class FileLoggingOptions: ISettings<FileLoggingOptions>
{
    /// <summary>
    /// Gets or sets whether logs are written to text files.
    /// </summary>
    public bool Enabled { get; set; }

    /// <summary>
    /// Gets or sets the log file path template.
    /// </summary>
    [ProtectedMember]
    public string Path { get; set; } = "logs/.log";

    /// <summary>
    /// Gets or sets the interval at which logging will create a new file.
    /// </summary>
    public RollingInterval RollingInterval { get; set; } = RollingInterval.Day;

    /// <summary>
    /// Gets or sets the maximum size, in bytes, of a log file before a new file is created for subsequent messages.
    /// </summary>
    /// <remarks>
    /// The maximum filesize may be exceeded
    /// if a single event is sufficiently large.
    /// </remarks>
    public long FileSizeLimitBytes { get; set; } = 1024 * 1024 * 10;

    /// <summary>
    /// Gets or sets the maximum number of log files that will be kept.
    /// </summary>
    public int RetainedFileCountLimit { get; set; } = 31;

    /// <summary>
    /// Gets or sets the interval during which to retain log files.
    /// </summary>
    public TimeSpan RetainedFileTimeLimit { get; set; } = TimeSpan.FromDays(31);

    /// <summary>
    /// Gets or sets the output template used to format logging entries.
    /// </summary>
    public string OutputTemplate { get; set; } =
        // https://github.com/serilog/serilog/wiki/Formatting-Output#output-templates
        "[{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} ({ThreadId:000}) "
        + "{Level:u3}] "
        + "{Message:lj}{NewLine}{Exception}";
}
