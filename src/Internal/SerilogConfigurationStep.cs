using Microsoft.Extensions.Logging;
using Serilog;
using System;

namespace Ixvidor.Logging.Internal;

/// <summary>
/// Internal record forming an ordered configuration step for Serilog.
/// </summary>
internal sealed record SerilogConfigurationStep(
    Action<IServiceProvider, LoggerConfiguration> Configure,
    bool ReplaceDefaults
);
