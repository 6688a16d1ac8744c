// Builds the app as a host does: IxvidorApp with LoggingModule on a temporary content root
// holding the given appsettings.json.
using Ixvidor.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog.Core;
using Serilog.Events;

namespace Ixvidor.Logging.Tests;

internal sealed class TestHost : IDisposable
{
    public TestHost(string? appSettings = null)
    {
        Root = Directory.CreateTempSubdirectory("ixvidor-logging-").FullName;
        if (appSettings is not null)
        {
            File.WriteAllText(Path.Combine(Root, "appsettings.json"), appSettings);
        }

        App = new IxvidorApp(["--contentRoot", Root]);
    }

    public string Root { get; }

    public string LogDirectory => Path.Combine(Root, "logs");

    public IxvidorApp App { get; }

    public Task<IHost> BuildAsync() => App.BuildAsync(options => options.Modules.Add(new LoggingModule()));

    /// <summary>
    /// Reads every log file the host wrote, in name order.
    /// </summary>
    public string ReadLogs() => string.Concat(
        Directory.GetFiles(LogDirectory).Order().Select(File.ReadAllText));

    /// <summary>
    /// Puts a file where the log directory should be, so the default file sink fails, then builds
    /// the app, logs one event and returns what was written to standard error meanwhile.
    /// </summary>
    public async Task<string> LogToBrokenFileSinkAsync()
    {
        File.WriteAllText(LogDirectory, "");
        var error = new StringWriter();
        var standardError = Console.Error;
        Console.SetError(error);
        try
        {
            using var host = await BuildAsync();
            host.Services.GetRequiredService<ILogger<TestHost>>().LogInformation("lost");
        }
        finally
        {
            Console.SetError(standardError);
        }

        return error.ToString();
    }

    public void Dispose() => Directory.Delete(Root, recursive: true);
}

/// <summary>
/// Records the messages it receives and whether it was disposed; Dispose can be told to fail.
/// </summary>
internal sealed class RecordingSink(Exception? disposeError = null) : ILogEventSink, IDisposable
{
    public List<string> Messages { get; } = [];

    public bool Disposed { get; private set; }

    public void Emit(LogEvent logEvent) => Messages.Add(logEvent.RenderMessage());

    public void Dispose()
    {
        Disposed = true;
        if (disposeError is not null)
        {
            throw disposeError;
        }
    }
}
