/*
 * Lets the host add Serilog configuration steps before the logger is built. Each call registers
 * one SerilogConfigurationStep singleton. The module's provider factory later resolves the
 * registered steps and runs them in registration order.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Serilog;
using Ixvidor.Logging.Internal;

namespace Ixvidor.Logging;

/// <summary>
/// Host-level logging services registered before <see cref="Ixvidor.Core.IxvidorApp.BuildAsync(System.Action{Ixvidor.Core.IxvidorAppOptions})" />.
/// </summary>
public static class LoggingExtensions
{
    /// <summary>
    /// Registers a Serilog configuration step. Configuration order matches registration order.
    /// A <paramref name="replaceDefaults"/> step replaces Ixvidor's default logging sources; default steps preserve them.
    /// </summary>
    /// <param name="builder">The host builder.</param>
    /// <param name="configure">Receives host services and the Serilog configuration before logger creation.</param>
    /// <param name="replaceDefaults">When true, allow the step to replace the settings-controlled default File and Console sinks.</param>
    /// <returns>The same host builder.</returns>
    public static IHostApplicationBuilder ConfigureIxvidorLogging(
        this IHostApplicationBuilder builder,
        Action<IServiceProvider, LoggerConfiguration> configure,
        bool replaceDefaults = false)
    {
        ArgumentNullException.ThrowIfNull(builder);
        ArgumentNullException.ThrowIfNull(configure);
        // Calls are not deduplicated. A step registered with replaceDefaults true drops the
        // default sinks and every step registered before the last replacing step.
        builder.Services.AddSingleton(new SerilogConfigurationStep(configure, replaceDefaults));
        return builder;
    }
}
