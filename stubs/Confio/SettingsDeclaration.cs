// Stand-in for the Confio settings library: one settings section, its type and how to bind it.
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Confio;

public sealed class SettingsDeclaration
{
    private readonly Func<JsonElement?, object> _bind;

    private SettingsDeclaration(string sectionName, Type settingsType, Func<JsonElement?, object> bind)
    {
        SectionName = sectionName;
        SettingsType = settingsType;
        _bind = bind;
    }

    public string SectionName { get; }

    public Type SettingsType { get; }

    public static SettingsDeclaration Create<T>(
        JsonSerializerContext context,
        string sectionName,
        Func<Type, object?> factory,
        ProtectedMember[] protectedMembers)
        where T : class
    {
        var typeInfo = (JsonTypeInfo<T>)context.GetTypeInfo(typeof(T))!;
        return new SettingsDeclaration(
            sectionName,
            typeof(T),
            section => (section is { } element ? element.Deserialize(typeInfo) : null)
                ?? factory(typeof(T))
                ?? throw new InvalidOperationException($"No default for settings section '{sectionName}'."));
    }

    /// <summary>
    /// Reads the section through the context's type info, or gives the factory's default when it is absent.
    /// </summary>
    public object Bind(JsonElement? section) => _bind(section);
}
