/*
 * What BuildAsync loads.
 */
namespace Ixvidor.Core;

public sealed class IxvidorAppOptions
{
    public List<IxvidorModule> Modules { get; } = [];
}
