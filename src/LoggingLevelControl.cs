/*
 * Holds an optional runtime default level and serves as the change-token source for
 * LoggerFilterOptions. Storing or clearing the override fires the current token. The options
 * monitor then rebuilds LoggerFilterOptions, and the module's post-configure step appends the
 * override as a catch-all rule. _gate guards all state.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;

namespace Ixvidor.Logging;

/// <summary>
/// Runtime owner of the unkeyed default LoggerFilterOptions level.
/// Keyed and provider-specific overrides remain in bound Logging settings.
/// </summary>
public sealed class LoggingLevelControl
    : IOptionsChangeTokenSource<LoggerFilterOptions>
{
    private readonly object _gate = new();
    private LogLevel? _defaultLevelOverride;
    /// <summary>
    /// Each token fires at most once. Change replaces it before firing the old one, so listeners
    /// re-subscribe to the fresh token.
    /// </summary>
    private ConfigurationReloadToken _reloadToken = new();

    /// <summary>
    /// Gets the runtime default level override, or null when bound settings provide it.
    /// </summary>
    public LogLevel? DefaultLevelOverride
    {
        get
        {
            lock (_gate)
            {
                return _defaultLevelOverride;
            }
        }
    }

    /// <summary>
    /// Sets the unkeyed default level and reloads IOptions&lt;LoggerFilterOptions&gt;.
    /// </summary>
    /// <param name="level">The new default level.</param>
    public void SetDefaultLevel(LogLevel level)
    {
        if (!Enum.IsDefined(level))
        {
            throw new ArgumentOutOfRangeException(nameof(level), level, "The logging level is not defined.");
        }

        Change(level);
    }

    /// <summary>
    /// Restores the settings-defined unkeyed default level and reloads LoggerFilterOptions.
    /// </summary>
    public void ResetDefaultLevel() => Change(default);

    /// <summary>
    /// The default name ties the token to the unnamed LoggerFilterOptions instance that logger
    /// filtering reads.
    /// </summary>
    string IOptionsChangeTokenSource<LoggerFilterOptions>.Name
        => Microsoft.Extensions.Options.Options.DefaultName;

    IChangeToken IOptionsChangeTokenSource<LoggerFilterOptions>.GetChangeToken()
    {
        lock (_gate)
        {
            return _reloadToken;
        }
    }

    private void Change(LogLevel? level)
    {
        ConfigurationReloadToken previousToken;
        lock (_gate)
        {
            // Setting the same value, or resetting when no override exists, returns without a
            // reload.
            if (_defaultLevelOverride == level)
            {
                return;
            }

            _defaultLevelOverride = level;
            previousToken = _reloadToken;
            _reloadToken = new ConfigurationReloadToken();
        }

        // The token fires after the lock is released. Reload callbacks that read
        // DefaultLevelOverride or fetch a new token therefore see the updated state.
        previousToken.OnReload();
    }
}
