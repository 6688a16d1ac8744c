// Stand-in for the Confio settings library: settings that check themselves.
namespace Confio;

public interface IValidatableSettings
{
    void Validate();
}
