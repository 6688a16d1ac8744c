// Stand-in for the Confio settings library: a context that declares the settings sections it reads.
namespace Confio;

public interface ISettingsContext
{
    IReadOnlyList<SettingsDeclaration> GetSettingsDeclarations();
}
