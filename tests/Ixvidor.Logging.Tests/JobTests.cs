// One test for each job in shared/jobs.md, each through IxvidorApp with LoggingModule.
using System.ComponentModel.DataAnnotations;
using Ixvidor.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Serilog;
using Serilog.Extensions.Logging;

namespace Ixvidor.Logging.Tests;

/// <summary>
/// Joins the Console collection, whose tests run one at a time, because LogToBrokenFileSinkAsync
/// swaps the process-wide Console.Error and any test running alongside would write into the
/// captured text.
/// </summary>
[Collection(ConsoleCollection.Name)]
public sealed class JobTests
{
    [Fact]
    public async Task Start_LogsThroughSerilogProviderAlone()
    {
        using var test = new TestHost();
        using (var host = await test.BuildAsync())
        {
            // IxvidorApp.BuildAsync clears the default providers, so exactly one ILoggerProvider
            // must be left, and it must be Serilog's.
            Assert.IsType<SerilogLoggerProvider>(Assert.Single(host.Services.GetServices<ILoggerProvider>()));
            Assert.Equal(Path.Combine(test.Root, "logs"), host.Services.GetRequiredService<ApplicationPaths>().LogDirectory);
            host.Services.GetRequiredService<ILogger<JobTests>>().LogInformation("Started {Name}", "app");
        }

        // Logs are read only after the using block has disposed the host, so the file is no longer
        // in use by the sink.
        Assert.Contains("Started app", test.ReadLogs());
    }

    [Fact]
    public async Task Settings_ReadFromLoggingSectionWithDefaults()
    {
        // Only the default level, RollingInterval and RetainedFileTimeLimit are given;
        // FileSizeLimitBytes and Path must come from the settings defaults checked below.
        using var test = new TestHost("""
            { "Logging": { "LogLevel": { "Default": "Warning" },
              "File": { "RollingInterval": "Hour", "RetainedFileTimeLimit": "02:30:00" } } }
            """);
        using var host = await test.BuildAsync();

        var settings = host.Services.GetRequiredService<IOptions<LoggingSettings>>().Value;
        // The key is looked up as "default" while the JSON says "Default", so the LogLevel
        // dictionary has to match keys case-insensitively.
        Assert.Equal(LogLevel.Warning, settings.LogLevel["default"]);
        Assert.Equal(RollingInterval.Hour, settings.File.RollingInterval);
        Assert.Equal(new TimeSpan(2, 30, 0), settings.File.RetainedFileTimeLimit);
        // 10_485_760 is 10 × 1024 × 1024 bytes, the expected default when the section leaves the
        // limit out.
        Assert.Equal(10_485_760, settings.File.FileSizeLimitBytes);
        Assert.Equal("application-.log", settings.File.Path);
    }

    [Fact]
    public async Task Validation_BrokenRuleStopsBuild()
    {
        using var test = new TestHost("""{ "Logging": { "File": { "FileSizeLimitBytes": -1 } } }""");

        // BuildAsync is passed as a method group; the ValidationException must come out of the
        // build itself, before any service is resolved by the test.
        var error = await Assert.ThrowsAsync<ValidationException>(test.BuildAsync);
        Assert.Contains("FileSizeLimitBytes", error.Message);
    }

    [Fact]
    public async Task DefaultFileSink_WritesTemplatedEventsUnderLogDirectory()
    {
        // A relative Path is expected to land under the content root's "logs" folder, as the next
        // assertion checks.
        using var test = new TestHost("""{ "Logging": { "File": { "Path": "app-.log", "RollingInterval": "Month" } } }""");
        using (var host = await test.BuildAsync())
        {
            var output = host.Services.GetRequiredService<LoggingFileOutput>();
            Assert.Equal(Path.Combine(test.LogDirectory, "app-.log"), output.Path);
            Assert.Equal(RollingInterval.Month, output.RollingInterval);
            host.Services.GetRequiredService<ILogger<JobTests>>().LogWarning("Disk {Percent} full", 90);
        }

        var file = Assert.Single(Directory.GetFiles(test.LogDirectory));
        // Monthly rolling puts the four-digit year and two-digit month between "app-" and ".log",
        // so exactly one such file is expected.
        Assert.Equal($"app-{DateTime.Now:yyyyMM}.log", Path.GetFileName(file));
        // The anchored pattern admits one event only: timestamp with milliseconds and offset,
        // three-letter level, full category name, the message with 90 filled in, then "{}" and one
        // line ending.
        Assert.Matches(
            @"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3} [+-]\d\d:\d\d \[WRN\] \[Ixvidor\.Logging\.Tests\.JobTests\] Disk 90 full \{\}\r?\n$",
            File.ReadAllText(file));
    }

    [Fact]
    public async Task LevelFiltering_FollowsDefaultAndCategoryRules()
    {
        // Rules here are Default Warning, Chatty Debug and Quiet Error; each logger below tests
        // one of them.
        using var test = new TestHost("""
            { "Logging": { "LogLevel": { "Default": "Warning", "Chatty": "Debug", "Quiet": "Error" } } }
            """);
        using (var host = await test.BuildAsync())
        {
            var factory = host.Services.GetRequiredService<ILoggerFactory>();
            // "Other" has no rule of its own, so Default Warning applies: this Information event
            // is dropped and the next Warning kept.
            factory.CreateLogger("Other").LogInformation("other information");
            factory.CreateLogger("Other").LogWarning("other warning");
            // "Chatty.Part" has no exact rule and is expected to take the "Chatty" rule by its
            // dotted prefix, letting Debug through.
            factory.CreateLogger("Chatty.Part").LogDebug("chatty debug");
            factory.CreateLogger("Quiet").LogWarning("quiet warning");
        }

        var logs = test.ReadLogs();
        Assert.DoesNotContain("other information", logs);
        Assert.Contains("other warning", logs);
        Assert.Contains("chatty debug", logs);
        Assert.DoesNotContain("quiet warning", logs);
    }

    [Fact]
    public async Task RuntimeDefaultLevel_AppliesAtOnce()
    {
        using var test = new TestHost();
        using (var host = await test.BuildAsync())
        {
            var logger = host.Services.GetRequiredService<ILogger<JobTests>>();
            // With no appsettings.json the settings default is above Debug, so this event is
            // expected to be filtered out.
            logger.LogDebug("before");
            // The override must reach a logger that already exists, without building a new host.
            host.Services.GetRequiredService<LoggingLevelControl>().SetDefaultLevel(LogLevel.Debug);
            logger.LogDebug("after");
        }

        var logs = test.ReadLogs();
        Assert.DoesNotContain("before", logs);
        Assert.Contains("after", logs);
    }

    [Fact]
    public async Task HostSteps_RunInRegistrationOrderAfterDefaults()
    {
        using var test = new TestHost();
        var order = new List<string>();
        var sink = new RecordingSink();
        // Steps are added to the builder before BuildAsync and must run during the build in the
        // order they were added.
        test.App.Builder.ConfigureIxvidorLogging((_, configuration) => order.Add("A"));
        test.App.Builder.ConfigureIxvidorLogging((_, configuration) =>
        {
            order.Add("B");
            // The added sink sits next to the default file sink, so one event reaches both, as the
            // last two assertions check.
            configuration.WriteTo.Sink(sink);
        });
        using (var host = await test.BuildAsync())
        {
            host.Services.GetRequiredService<ILogger<JobTests>>().LogInformation("both sinks");
        }

        Assert.Equal(["A", "B"], order);
        Assert.Equal(["both sinks"], sink.Messages);
        Assert.Contains("both sinks", test.ReadLogs());
    }

    [Fact]
    public async Task LoggingFailures_ReportedOnStandardError()
    {
        using var test = new TestHost();
        var error = await test.LogToBrokenFileSinkAsync();

        Assert.Contains("Logging failure (", error);
    }

    [Fact]
    public async Task FailedConfiguration_DisposesEarlierSinksAndStopsBuild()
    {
        using var test = new TestHost();
        var sink = new RecordingSink();
        var failure = new InvalidOperationException("step failed");
        test.App.Builder.ConfigureIxvidorLogging((_, configuration) => configuration.WriteTo.Sink(sink));
        test.App.Builder.ConfigureIxvidorLogging((_, _) => throw failure);

        // When cleanup succeeds the step's own exception is rethrown unwrapped; compare RuleTests,
        // where a failing Dispose gives an AggregateException.
        Assert.Same(failure, await Assert.ThrowsAsync<InvalidOperationException>(test.BuildAsync));
        // The sink added by the first step must be disposed even though the build never finished.
        Assert.True(sink.Disposed);
    }
}

[CollectionDefinition(Name, DisableParallelization = true)]
public sealed class ConsoleCollection
{
    public const string Name = "Console";
}
