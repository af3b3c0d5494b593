/*
 * Socle-level flag collection that ITCProxyFlagsService searches for TypeFlagService.Socle
 * lookups, with keys and duplicate handling from AbstractFlagServiceCollection.
 */
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;
namespace IxdeNia.Sys.Config.SOA.ServicesSocle
{
    public sealed class SocleFlagServiceCollection : AbstractFlagServiceCollection<SocleFlagService>, ISocleFlagServiceCollection
    {
        #region Impl
        /// <summary>
        /// Validation happens before the cast to SocleFlagService, and the cast limits stored items
        /// to that concrete type.
        /// </summary>
        void IITCConfigurationElementCollection<ISocleFlagService>.Add(ISocleFlagService item)
        {
            this.Validate(item);
            this.Add((SocleFlagService)item);
        }
        void IITCConfigurationElementCollection<ISocleFlagService>.Remove(ISocleFlagService item)
        {
            this.Validate(item);
            this.Remove((SocleFlagService)item);
        }
        /// <summary>
        /// The getter returns the typed element as its interface; the setter validates and casts
        /// before replacing the element at that index.
        /// </summary>
        ISocleFlagService IITCConfigurationElementCollection<ISocleFlagService>.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this.Validate(value);
				this[index] = (SocleFlagService)value;
			}
		}
        ISocleFlagService IITCConfigurationElementCollection<ISocleFlagService>.GetElementByKey(object key)
        {
            return GetElementByKey(key);
        }
        #endregion
       
    }
}
