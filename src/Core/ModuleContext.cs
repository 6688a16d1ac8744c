/*
 * The parts of the host builder a module registers its services with.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Ixvidor.Core;

public sealed class ModuleContext(IServiceCollection services, IConfiguration configuration, ILoggingBuilder logging)
{
    public IServiceCollection Services { get; } = services;

    public IConfiguration Configuration { get; } = configuration;

    public ILoggingBuilder Logging { get; } = logging;
}
