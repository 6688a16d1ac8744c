/*
 * Collects the settings contexts a module declares, so the app can register their sections.
 */
using Confio;

namespace Ixvidor.Core;

public sealed class ModuleBuilder
{
    internal List<ISettingsContext> SettingsContexts { get; } = [];

    public void AddSettings(ISettingsContext context) => SettingsContexts.Add(context);
}
