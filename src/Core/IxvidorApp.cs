/*
 * Builds the generic host with the app's modules. The host configures Builder first, then
 * BuildAsync clears the default logging providers, registers ApplicationPaths, and for each module
 * declares its settings, binds each declared section from appsettings.json in the content root,
 * and registers its services.
 */
using System.Text.Json;
using Confio;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;

namespace Ixvidor.Core;

public sealed class IxvidorApp(string[] args)
{
    public HostApplicationBuilder Builder { get; } = Host.CreateApplicationBuilder(args);

    public Task<IHost> BuildAsync(Action<IxvidorAppOptions> configure)
    {
        var options = new IxvidorAppOptions();
        configure(options);

        Builder.Logging.ClearProviders();
        var contentRoot = Builder.Environment.ContentRootPath;
        Builder.Services.AddSingleton(new ApplicationPaths(contentRoot));
        var settingsFile = ReadSettingsFile(Path.Combine(contentRoot, "appsettings.json"));
        foreach (var module in options.Modules)
        {
            var moduleBuilder = new ModuleBuilder();
            module.ConfigureModule(moduleBuilder);
            foreach (var declaration in moduleBuilder.SettingsContexts.SelectMany(context => context.GetSettingsDeclarations()))
            {
                AddSettings(declaration, FindSection(settingsFile, declaration.SectionName));
            }

            module.ConfigureServices(new ModuleContext(Builder.Services, Builder.Configuration, Builder.Logging));
        }

        return Task.FromResult<IHost>(Builder.Build());
    }

    private static JsonElement? ReadSettingsFile(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }

        // Comments and trailing commas are allowed, as in the host's own JSON configuration.
        using var document = JsonDocument.Parse(
            File.ReadAllText(path),
            new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
        return document.RootElement.Clone();
    }

    private static JsonElement? FindSection(JsonElement? settingsFile, string sectionName)
    {
        if (settingsFile is not { ValueKind: JsonValueKind.Object } root)
        {
            return null;
        }

        // Section names are case-insensitive, as configuration keys are.
        foreach (var property in root.EnumerateObject())
        {
            if (string.Equals(property.Name, sectionName, StringComparison.OrdinalIgnoreCase))
            {
                return property.Value;
            }
        }

        return null;
    }

    private void AddSettings(SettingsDeclaration declaration, JsonElement? section)
    {
        var value = declaration.Bind(section);
        var factoryType = typeof(SettingsOptionsFactory<>).MakeGenericType(declaration.SettingsType);
        Builder.Services.AddSingleton(
            typeof(IOptionsFactory<>).MakeGenericType(declaration.SettingsType),
            services => ActivatorUtilities.CreateInstance(services, factoryType, value));
    }

    /// <summary>
    /// Gives the bound settings object as the options instance, then runs the registered
    /// configure, post-configure and validation steps on it.
    /// </summary>
    private sealed class SettingsOptionsFactory<TOptions>(
        TOptions value,
        IEnumerable<IConfigureOptions<TOptions>> setups,
        IEnumerable<IPostConfigureOptions<TOptions>> postConfigures,
        IEnumerable<IValidateOptions<TOptions>> validations)
        : OptionsFactory<TOptions>(setups, postConfigures, validations)
        where TOptions : class
    {
        protected override TOptions CreateInstance(string name) => value;
    }
}
