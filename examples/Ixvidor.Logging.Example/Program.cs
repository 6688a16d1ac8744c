// Builds the app with LoggingModule, logs at three levels, lowers the default level at runtime,
// logs again, and prints where the file sink writes.
using Ixvidor.Core;
using Ixvidor.Logging;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

var app = new IxvidorApp(args);
using (var host = await app.BuildAsync(options => options.Modules.Add(new LoggingModule())))
{
    var logger = host.Services.GetRequiredService<ILogger<Program>>();
    LogThree(logger, "settings default");
    host.Services.GetRequiredService<LoggingLevelControl>().SetDefaultLevel(LogLevel.Debug);
    LogThree(logger, "runtime default Debug");

    var output = host.Services.GetRequiredService<LoggingFileOutput>();
    Console.WriteLine($"Path: {output.Path}");
    Console.WriteLine($"RollingInterval: {output.RollingInterval}");
}

static void LogThree(ILogger logger, string phase)
{
    logger.LogDebug("Debug event with {Phase}", phase);
    logger.LogInformation("Information event with {Phase}", phase);
    logger.LogWarning("Warning event with {Phase}", phase);
}
