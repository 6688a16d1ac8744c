/*
 * Holds the rolling file sink settings bound from configuration, with defaults for absent keys.
 * Unknown JSON members are rejected.
 */
using System.Text.Json.Serialization;
using Serilog;

namespace Ixvidor.Logging;

[JsonUnmappedMemberHandling(JsonUnmappedMemberHandling.Disallow)]
public sealed class FileLoggingOptions
{
    public bool Enabled { get; set; } = true;

    public string Path { get; set; } = "application-.log";

    public RollingInterval RollingInterval { get; set; } = RollingInterval.Day;

    /// <summary>
    /// 10,485,760 is 10 × 1024 × 1024, so files roll at 10 MiB. Zero means no size limit.
    /// </summary>
    public long FileSizeLimitBytes { get; set; } = 10_485_760;

    public int RetainedFileCountLimit { get; set; } = 7;

    /// <summary>
    /// The default of zero means files are kept regardless of age.
    /// </summary>
    public TimeSpan RetainedFileTimeLimit { get; set; }

    public string OutputTemplate { get; set; } =
        "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] [{SourceContext}] {Message:lj} {Properties:j}{NewLine}{Exception}";
}
