/*
 * Holds the rolling file sink settings bound from configuration, with defaults for absent keys.
 * Unknown JSON members are rejected.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;
using Confio;
using Serilog;

namespace Ixvidor.Logging;

/// <summary>
/// Configuration settings for how logs are written to text files.
/// </summary>
[SuppressMessage("Design", "MA0048:File name must match type name", Justification = "Includes settings context")]
[JsonUnmappedMemberHandling(JsonUnmappedMemberHandling.Disallow)]
public sealed class FileLoggingOptions : ISettings<FileLoggingOptions>
{
    /// <summary>
    /// Gets or sets whether logs are written to text files.
    /// </summary>
    public bool Enabled { get; set; } = true;

    /// <summary>
    /// Gets or sets the log file path template.
    /// </summary>
    [ProtectedMember]
    public string Path { get; set; } = "application-.log";

    /// <summary>
    /// Gets or sets the interval at which logging will create a new file.
    /// </summary>
    public RollingInterval RollingInterval { get; set; } = RollingInterval.Day;

    /// <summary>
    /// Gets or sets the maximum size, in bytes, of a log file before a new file is created for subsequent messages.
    /// 10,485,760 is 10 × 1024 × 1024, so files roll at 10 MiB. Zero means no size limit.
    /// </summary>
    /// <remarks>
    /// The maximum filesize may be exceeded
    /// if a single event is sufficiently large.
    /// </remarks>
    public long FileSizeLimitBytes { get; set; } = 10_485_760;

    /// <summary>
    /// Gets or sets the maximum number of log files that will be kept.
    /// </summary>
    public int RetainedFileCountLimit { get; set; } = 7;

    /// <summary>
    /// Gets or sets the interval during which to retain log files.
    /// The default of zero means files are kept regardless of age.
    /// </summary>
    public TimeSpan RetainedFileTimeLimit { get; set; }

    /// <summary>
    /// Gets or sets the output template used to format logging entries.
    /// </summary>
    public string OutputTemplate { get; set; } =
        // https://github.com/serilog/serilog/wiki/Formatting-Output#output-templates
        "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] [{SourceContext}] {Message:lj} {Properties:j}{NewLine}{Exception}";
}
