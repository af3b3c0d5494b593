/*
 * Factory that gives a scheduler a registry provider bound to it; a new provider is built on every
 * call.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    internal sealed class OxDefaultFactoryRegistryProvider : OxAbstractFactoryRegistryProvider
    {
        /// <summary>
        /// The scheduler frees the returned provider once it has read the registered tasks.
        /// </summary>
        public override IOxRegistryProvider NewRegistryProvider(IOxSchedulerProvider schedulerProvider)
        {
            // Tasks are discovered from assemblies through OxRegistryProviderAssembly.
            return new OxRegistryProviderAssembly(schedulerProvider);
        }
    }
}
