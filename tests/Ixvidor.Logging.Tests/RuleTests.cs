// The rules, branches and error paths the jobs rest on, through IxvidorApp with LoggingModule.
using System.ComponentModel.DataAnnotations;
using System.Text.Json;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Serilog.Core;
using Serilog.Events;

namespace Ixvidor.Logging.Tests;

[Collection(ConsoleCollection.Name)]
public sealed class RuleTests
{
    /// <summary>
    /// Each row gives the body of the Logging section and a piece of the expected error message: an
    /// undefined level number, a blank category key, a null File, a blank Path, an out-of-range
    /// RollingInterval, negative limits, a time limit with Infinite rolling, and a null
    /// OutputTemplate.
    /// </summary>
    [Theory]
    [InlineData("""{ "LogLevel": { "Default": 42 } }""", "Logging:LogLevel")]
    [InlineData("""{ "LogLevel": { " ": "Debug" } }""", "Logging:LogLevel")]
    [InlineData("""{ "File": null }""", "Logging:File must not be null")]
    [InlineData("""{ "File": { "Path": " " } }""", "Logging:File:Path")]
    [InlineData("""{ "File": { "RollingInterval": 99 } }""", "Logging:File:RollingInterval")]
    [InlineData("""{ "File": { "RetainedFileCountLimit": -1 } }""", "Logging:File:RetainedFileCountLimit")]
    [InlineData("""{ "File": { "RetainedFileTimeLimit": "-00:00:01" } }""", "must be non-negative")]
    [InlineData("""{ "File": { "RollingInterval": "Infinite", "RetainedFileTimeLimit": "1.00:00:00" } }""", "RollingInterval.Infinite")]
    [InlineData("""{ "File": { "OutputTemplate": null } }""", "Logging:File:OutputTemplate")]
    public async Task Validation_EachBrokenRuleStopsBuild(string logging, string expected)
    {
        // With $$ only doubled braces interpolate, so the single braces stay literal JSON around
        // the row's text.
        using var test = new TestHost($$"""{ "Logging": {{logging}} }""");

        var error = await Assert.ThrowsAsync<ValidationException>(test.BuildAsync);
        Assert.Contains(expected, error.Message);
    }

    [Fact]
    public async Task Validation_DisabledFileSinkSkipsFileRules()
    {
        // Every file rule is broken here, yet Enabled false is expected to skip them all and let
        // the build succeed.
        using var test = new TestHost("""
            { "Logging": { "File": { "Enabled": false, "Path": "", "FileSizeLimitBytes": -1, "RetainedFileCountLimit": -5 } } }
            """);
        using (var host = await test.BuildAsync())
        {
            // A null Path is how LoggingFileOutput shows that no file sink exists.
            Assert.Null(host.Services.GetRequiredService<LoggingFileOutput>().Path);
            host.Services.GetRequiredService<ILogger<RuleTests>>().LogWarning("nowhere");
        }

        // Even after a Warning is logged, no logs folder may appear, which proves nothing was
        // written to a file.
        Assert.False(Directory.Exists(test.LogDirectory));
    }

    /// <summary>
    /// One unknown member at the Logging level and one inside File; both are expected to fail as
    /// JsonException while binding, before any validation rule runs.
    /// </summary>
    [Theory]
    [InlineData("""{ "Logging": { "Levels": {} } }""")]
    [InlineData("""{ "Logging": { "File": { "MaxFiles": 3 } } }""")]
    public async Task Settings_UnknownMemberStopsBuild(string appSettings)
    {
        using var test = new TestHost(appSettings);

        await Assert.ThrowsAsync<JsonException>(test.BuildAsync);
    }

    [Fact]
    public async Task RuntimeDefaultLevel_CategoryRuleWinsAndResetRestoresSettings()
    {
        using var test = new TestHost("""{ "Logging": { "LogLevel": { "Default": "Information", "Quiet": "Error" } } }""");
        using (var host = await test.BuildAsync())
        {
            var factory = host.Services.GetRequiredService<ILoggerFactory>();
            var control = host.Services.GetRequiredService<LoggingLevelControl>();
            // Trace as the runtime default lets every level through for categories that have no
            // rule of their own.
            control.SetDefaultLevel(LogLevel.Trace);
            factory.CreateLogger("Other").LogDebug("overridden debug");
            // The Quiet category rule (Error) still applies over the runtime default, so this
            // Warning is dropped.
            factory.CreateLogger("Quiet").LogWarning("quiet warning");
            // Reset goes back to the settings default, Information, so the Debug event after it is
            // dropped.
            control.ResetDefaultLevel();
            factory.CreateLogger("Other").LogDebug("reset debug");
        }

        var logs = test.ReadLogs();
        Assert.Contains("overridden debug", logs);
        Assert.DoesNotContain("quiet warning", logs);
        Assert.DoesNotContain("reset debug", logs);
    }

    [Fact]
    public async Task RuntimeDefaultLevel_UndefinedLevelRefused()
    {
        using var test = new TestHost();
        using var host = await test.BuildAsync();
        var control = host.Services.GetRequiredService<LoggingLevelControl>();

        // 42 is not a defined LogLevel; the call must throw and leave the override unset, as the
        // next assertion checks.
        Assert.Throws<ArgumentOutOfRangeException>(() => control.SetDefaultLevel((LogLevel)42));
        Assert.Null(control.DefaultLevelOverride);
    }

    [Fact]
    public async Task HostSteps_ReplacingStepDropsDefaultsAndEarlierSteps()
    {
        using var test = new TestHost();
        var order = new List<string>();
        test.App.Builder.ConfigureIxvidorLogging((_, _) => order.Add("A"));
        // A replacing step drops the module's defaults, including the file sink, and step A before
        // it; step B after it still runs.
        test.App.Builder.ConfigureIxvidorLogging((_, _) => order.Add("R"), replaceDefaults: true);
        test.App.Builder.ConfigureIxvidorLogging((_, _) => order.Add("B"));
        using (var host = await test.BuildAsync())
        {
            Assert.Null(host.Services.GetRequiredService<LoggingFileOutput>().Path);
            host.Services.GetRequiredService<ILogger<RuleTests>>().LogWarning("no file");
        }

        Assert.Equal(["R", "B"], order);
        Assert.False(Directory.Exists(test.LogDirectory));
    }

    [Fact]
    public async Task LoggingFailures_HostListenerReplacesStandardError()
    {
        using var test = new TestHost();
        var listener = new RecordingListener();
        // The listener is registered before the build; failures must go to it instead of standard
        // error.
        test.App.Builder.Services.AddSingleton<ILoggingFailureListener>(listener);
        var error = await test.LogToBrokenFileSinkAsync();

        Assert.NotEmpty(listener.Failures);
        Assert.Empty(error);
    }

    [Fact]
    public async Task FailedConfiguration_FailingCleanupGivesAggregateOfBoth()
    {
        using var test = new TestHost();
        var failure = new InvalidOperationException("step failed");
        var cleanupFailure = new IOException("dispose failed");
        // This sink's Dispose throws, so cleanup after the failing step fails too.
        test.App.Builder.ConfigureIxvidorLogging((_, configuration) => configuration.WriteTo.Sink(new RecordingSink(cleanupFailure)));
        test.App.Builder.ConfigureIxvidorLogging((_, _) => throw failure);

        var error = await Assert.ThrowsAsync<AggregateException>(test.BuildAsync);
        // The step's failure comes first and the cleanup failure second.
        Assert.Equal([failure, cleanupFailure], error.InnerExceptions);
    }

    private sealed class RecordingListener : ILoggingFailureListener
    {
        public List<LoggingFailureKind> Failures { get; } = [];

        /// <summary>
        /// Only the kind is kept; the test needs just to know that at least one failure arrived.
        /// </summary>
        public void OnLoggingFailed(object sender, LoggingFailureKind kind, string message, IReadOnlyCollection<LogEvent>? events, Exception? exception) =>
            Failures.Add(kind);
    }
}
