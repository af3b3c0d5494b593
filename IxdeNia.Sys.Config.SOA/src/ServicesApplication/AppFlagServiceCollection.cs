/*
 * Exposes a collection of ApplicationFlagService elements through the IApplicationFlagService
 * collection contract. Each explicit interface member forwards to the concrete collection
 * inherited from AbstractFlagServiceCollection, running Validate on incoming items before casting
 * them to ApplicationFlagService.
 */
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;

namespace IxdeNia.Sys.Config.SOA.ServicesApplication
{
    public sealed class AppFlagServiceCollection : AbstractFlagServiceCollection<ApplicationFlagService>, IAppFlagServiceCollection
    {
        #region IITCConfigurationElementCollection<IApplicationFlagService> Membres

        void IITCConfigurationElementCollection<IApplicationFlagService>.Add(IApplicationFlagService item)
        {
            // Validate runs before the cast; an item of another IApplicationFlagService class that
            // gets past it makes the cast throw InvalidCastException.
            Validate(item);
            this.Add((ApplicationFlagService)item);
        }

        void IITCConfigurationElementCollection<IApplicationFlagService>.Remove(IApplicationFlagService item)
        {
            Validate(item);
            this.Remove((ApplicationFlagService)item);
        }

        IApplicationFlagService IITCConfigurationElementCollection<IApplicationFlagService>.this[int index]
        {
            get
            {
                // Inside this explicit implementation, this[index] resolves to the class's own
                // indexer, not this interface one, so there is no recursion.
                return this[index];
            }
            set
            {
                Validate(value);
                this[index] = (ApplicationFlagService)value;
            }
        }

        IApplicationFlagService IITCConfigurationElementCollection<IApplicationFlagService>.GetElementByKey(object key)
        {
            return this.GetElementByKey(key);
        }
        #endregion
    }
}
