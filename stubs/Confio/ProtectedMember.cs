// Stand-in for the Confio settings library: a settings member whose value is protected.
namespace Confio;

public sealed class ProtectedMember
{
}
