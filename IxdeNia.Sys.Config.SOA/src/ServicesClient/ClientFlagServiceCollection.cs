/*
 * Client-level flag collection, keyed and duplicate-checked by AbstractFlagServiceCollection. It
 * also implements the interface-typed collection contract, so callers can work with
 * IClientFlagService values.
 */
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;
namespace IxdeNia.Sys.Config.SOA.ServicesClient
{
    public sealed class ClientFlagServiceCollection : AbstractFlagServiceCollection<ClientFlagService>, IClientFlagServiceCollection
    {
        #region Impl
        /// <summary>
        /// Validate runs before the cast, so an item that is not a ClientFlagService still fails at
        /// the cast with InvalidCastException.
        /// </summary>
        void IITCConfigurationElementCollection<IClientFlagService>.Add(IClientFlagService item)
        {
            Validate(item);
            Add((ClientFlagService)item);
        }

        void IITCConfigurationElementCollection<IClientFlagService>.Remove(IClientFlagService item)
        {
            Validate(item);
            Remove((ClientFlagService)item);
        }

        IClientFlagService IITCConfigurationElementCollection<IClientFlagService>.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this.Validate(value);
				this[index] = (ClientFlagService)value;
			}
		}

        IClientFlagService IITCConfigurationElementCollection<IClientFlagService>.GetElementByKey(object key)
        {
            return GetElementByKey(key);
        }
        #endregion
    }
}
