// Stand-in for the Confio settings library: names the section a settings class is read from.
namespace Confio;

[AttributeUsage(AttributeTargets.Class)]
public sealed class SettingsSectionAttribute(string name) : Attribute
{
    public string Name { get; } = name;
}
