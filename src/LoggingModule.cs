/*
 * Binds Logging settings to filter rules, validates them, lets LoggingLevelControl add a runtime
 * default rule, and registers a Serilog-backed ILoggerProvider. CreateProvider combines the
 * default file sink with the host's steps. It disposes partial configuration on failure and
 * records the realized file path.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Serilog;
using Serilog.Core;
using Serilog.Events;
using Serilog.Extensions.Logging;
using Serilog.Sinks.File;
using Ixvidor.Core;
using Ixvidor.Logging.Internal;

namespace Ixvidor.Logging;

/// <summary>
/// Registers Microsoft.Extensions.Logging configuration bindings that must run before the
/// Serilog logger provider is created.
/// </summary>
public sealed class LoggingModule : IxvidorModule
{
    public override void ConfigureModule(ModuleBuilder builder) =>
        builder.AddSettings(LoggingSettingsContext.Default);

    public override void ConfigureServices(ModuleContext context)
    {
        context.Logging.AddConfiguration(
            context.Configuration.GetSection(LoggingSettingsContext.Default.SectionName));
        context.Services
            .AddOptions<LoggingSettings>()
            .Validate(settings =>
            {
                // Validate throws on the first broken rule, so true is returned only for valid
                // settings.
                settings.Validate();
                return true;
            });
        context.Services.AddSingleton<LoggingLevelControl>();
        // Forwards the interface to the same singleton, so the options monitor watches the token
        // of the instance callers change.
        context.Services.AddSingleton<IOptionsChangeTokenSource<LoggerFilterOptions>>(
            services => services.GetRequiredService<LoggingLevelControl>());
        context.Services.AddOptions<LoggerFilterOptions>()
            .PostConfigure<LoggingLevelControl>((options, control) =>
            {
                if (control.DefaultLevelOverride is { } level)
                {
                    // This rule has no provider or category and is appended after the bound rules.
                    // It therefore beats the settings Default, while provider- or
                    // category-specific rules still take precedence.
                    options.Rules.Add(new LoggerFilterRule(null, null, level, null));
                }
            });
        // TryAdd keeps a listener the host registered earlier.
        context.Services.TryAddSingleton<ILoggingFailureListener, StandardErrorLoggingFailureListener>();
        context.Services.AddSingleton(_ => new LoggingFileOutput());
        context.Services.AddSingleton(_ => new PendingLoggerDisposal());
        context.Services.AddSingleton<ILoggerProvider>(CreateProvider);
    }

    private static SerilogLoggerProvider CreateProvider(IServiceProvider services)
    {
        var steps = services.GetServices<SerilogConfigurationStep>().ToArray();
        // Finds the last step that replaces defaults. Example: with steps A, R, B and only R
        // replacing, the index is 1, so defaults and A are skipped and R then B run. With no
        // replacing step the index is -1, and defaults run before all steps.
        var lastReplacingStepIndex = Array.FindLastIndex(steps, step => step.ReplaceDefaults);
        // Serilog passes every level, leaving filtering to LoggerFilterOptions.
        var configuration = new LoggerConfiguration().MinimumLevel.Verbose();
        (string Path, RollingInterval RollingInterval)? writtenFile = null;
        try
        {
            if (lastReplacingStepIndex < 0)
            {
                writtenFile = ConfigureDefaults(services, configuration);
            }

            for (var index = Math.Max(lastReplacingStepIndex, 0); index < steps.Length; index++)
            {
                steps[index].Configure(services, configuration);
            }
        }
        catch (Exception configurationError)
        {
            try
            {
                // Builds a logger from the partial configuration only to dispose it, releasing
                // sinks already added. Unfinished async disposal goes to PendingLoggerDisposal so
                // container disposal awaits it.
                var cleanup = configuration.CreateLogger().DisposeAsync();
                if (cleanup.IsCompleted)
                {
                    cleanup.GetAwaiter().GetResult();
                }
                else
                {
                    services.GetRequiredService<PendingLoggerDisposal>().Cleanup = cleanup.AsTask();
                }
            }
            catch (Exception cleanupError)
            {
                throw new AggregateException("Logging configuration and cleanup both failed.", configurationError, cleanupError);
            }
            // Cleanup succeeded, so the original configuration error propagates.
            throw;
        }

        var provider = new SerilogLoggerProvider(configuration.CreateLogger(), dispose: true);
        // Recorded only after the logger exists, so a failed build leaves LoggingFileOutput empty.
        if (writtenFile.HasValue)
        {
            var file = writtenFile.GetValueOrDefault();
            services.GetRequiredService<LoggingFileOutput>().Set(file.Path, file.RollingInterval);
        }
        return provider;
    }

    private static (string Path, RollingInterval RollingInterval)? ConfigureDefaults(
        IServiceProvider services,
        LoggerConfiguration configuration)
    {
        configuration.Enrich.FromLogContext();

        var options = services.GetRequiredService<IOptions<LoggingSettings>>().Value.File;
        if (!options.Enabled)
        {
            return null;
        }

        var logDirectory = services.GetRequiredService<ApplicationPaths>().LogDirectory;
        // Relative paths resolve against the log directory; absolute ones stay as given.
        var path = System.IO.Path.GetFullPath(options.Path, logDirectory);
        // Zero limits map to null, which the Serilog file sink treats as unlimited.
        // rollOnFileSizeLimit starts a new file at the size limit.
        configuration.WriteTo.Fallible(sink => sink.File(
            path,
            outputTemplate: options.OutputTemplate,
            fileSizeLimitBytes: options.FileSizeLimitBytes == 0
                ? null
                : options.FileSizeLimitBytes,
            rollOnFileSizeLimit: true,
            shared: true,
            rollingInterval: options.RollingInterval,
            retainedFileCountLimit: options.RetainedFileCountLimit == 0
                ? null
                : options.RetainedFileCountLimit,
            retainedFileTimeLimit: options.RetainedFileTimeLimit == TimeSpan.Zero
                ? null
                : options.RetainedFileTimeLimit), services.GetRequiredService<ILoggingFailureListener>());
        return (path, options.RollingInterval);
    }

    private sealed class PendingLoggerDisposal : IAsyncDisposable
    {
        public Task Cleanup { get; set; } = Task.CompletedTask;

        /// <summary>
        /// Completes when the deferred cleanup completes, or at once when nothing was deferred.
        /// </summary>
        public ValueTask DisposeAsync() => new(Cleanup);
    }
}
