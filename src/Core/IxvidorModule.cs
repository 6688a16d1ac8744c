/*
 * A unit the app loads: it declares its settings in ConfigureModule and registers its services in
 * ConfigureServices. Both do nothing unless overridden.
 */
namespace Ixvidor.Core;

public abstract class IxvidorModule
{
    public virtual void ConfigureModule(ModuleBuilder builder)
    {
    }

    public virtual void ConfigureServices(ModuleContext context)
    {
    }
}
