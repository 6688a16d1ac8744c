/*
 * Binds the Logging section into two parts: a category-to-level map for
 * Microsoft.Extensions.Logging filtering, and the file sink options. Validate checks them through
 * options validation and throws ValidationException on the first broken rule.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Confio;
using Microsoft.Extensions.Logging;
using Serilog;

namespace Ixvidor.Logging;

/// <summary>
/// Microsoft.Extensions.Logging filtering and Ixvidor-owned Serilog sink configuration.
/// </summary>
[SettingsSection("Logging")]
[JsonUnmappedMemberHandling(JsonUnmappedMemberHandling.Disallow)]
public sealed class LoggingSettings : IValidatableSettings
{
    /// <summary>
    /// Keys are case-insensitive. The map starts with Default at Information.
    /// </summary>
    private Dictionary<string, LogLevel> _logLevel = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Default"] = Microsoft.Extensions.Logging.LogLevel.Information
    };

    public Dictionary<string, LogLevel> LogLevel
    {
        get => _logLevel;
        // Copies the assigned map so lookups stay case-insensitive whatever comparer the incoming
        // dictionary used. Keys that differ only by case, such as Default and default, make the
        // copy throw ArgumentException.
        set => _logLevel = new Dictionary<string, LogLevel>(value, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Ixvidor-owned file output settings.
    /// </summary>
    public FileLoggingOptions File { get; set; } = new();

    public void Validate()
    {
        // Enum.IsDefined rejects numeric values outside LogLevel, such as 42. None passes because
        // it is a defined level.
        if (LogLevel.Any(item => string.IsNullOrWhiteSpace(item.Key) || !Enum.IsDefined(item.Value)))
        {
            throw new ValidationException("Logging:LogLevel must contain valid category names and levels.");
        }

        if (File is null)
        {
            throw new ValidationException("Logging:File must not be null.");
        }

        // A disabled file sink skips the remaining checks, so its other values may be out of range
        // without failing validation.
        if (!File.Enabled)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(File.Path))
        {
            throw new ValidationException("Logging:File:Path must not be empty.");
        }

        if (!Enum.IsDefined(File.RollingInterval))
        {
            throw new ValidationException("Logging:File:RollingInterval must be a defined rolling interval.");
        }

        if (File.FileSizeLimitBytes < 0)
        {
            throw new ValidationException("Logging:File:FileSizeLimitBytes must be non-negative; zero means unlimited.");
        }

        if (File.RetainedFileCountLimit < 0)
        {
            throw new ValidationException("Logging:File:RetainedFileCountLimit must be non-negative; zero means unlimited.");
        }

        if (File.RetainedFileTimeLimit < TimeSpan.Zero)
        {
            throw new ValidationException("Logging:File:RetainedFileTimeLimit must be non-negative; zero means unlimited.");
        }

        // Infinite rolling accepts only a zero, meaning unlimited, age limit.
        if (File.RollingInterval == RollingInterval.Infinite && File.RetainedFileTimeLimit != TimeSpan.Zero)
        {
            throw new ValidationException("Logging:File:RetainedFileTimeLimit is not supported with RollingInterval.Infinite.");
        }

        if (File.OutputTemplate is null)
        {
            throw new ValidationException("Logging:File:OutputTemplate must not be null.");
        }
    }
}
