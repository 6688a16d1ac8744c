// Stand-in for the Confio settings library: marks a settings type.
namespace Confio;

public interface ISettings<TSelf>
    where TSelf : ISettings<TSelf>
{
}
