// Stand-in for the Confio settings library: marks a settings member as protected.
namespace Confio;

[AttributeUsage(AttributeTargets.Property)]
public sealed class ProtectedMemberAttribute : Attribute
{
}
