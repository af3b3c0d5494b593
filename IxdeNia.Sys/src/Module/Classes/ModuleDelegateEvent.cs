/*
 * Handler signature for module-load events: a sender plus ModuleLoadArgs.
 */
namespace IxdeNia.Sys.Module.Classes
{
    public delegate void ModuleLoadHandler(object o, ModuleLoadArgs e);
}
