/*
 * Entreprise-level flag collection keyed by Flag through AbstractFlagServiceCollection. Its
 * explicit members let callers holding only IEntrepriseFlagService values add, remove, replace and
 * find entries.
 */
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config.SOA.Interfaces;
namespace IxdeNia.Sys.Config.SOA.ServicesEntreprise
{
    public sealed class EntFlagServiceCollection : AbstractFlagServiceCollection<EntrepriseFlagService>,IEntFlagServiceCollection
    {
        #region Impl
        /// <summary>
        /// Each mutating member validates first and then casts to EntrepriseFlagService, so only
        /// that concrete type can actually be stored.
        /// </summary>
        void IITCConfigurationElementCollection<IEntrepriseFlagService>.Add(IEntrepriseFlagService item)
        {
            this.Validate(item);
            this.Add((EntrepriseFlagService)item);
        }
        void IITCConfigurationElementCollection<IEntrepriseFlagService>.Remove(IEntrepriseFlagService item)
        {
            this.Validate(item);
            this.Remove((EntrepriseFlagService)item);
        }
        IEntrepriseFlagService IITCConfigurationElementCollection<IEntrepriseFlagService>.this[int index]
		{
			get
			{
				return this[index];
			}
			set
			{
				this.Validate(value);
				this[index] = (EntrepriseFlagService)value;
			}
		}
        /// <summary>
        /// Returns the typed base lookup under the interface type; the caller must normalize the
        /// key.
        /// </summary>
        IEntrepriseFlagService IITCConfigurationElementCollection<IEntrepriseFlagService>.GetElementByKey(object key)
        {
            return GetElementByKey(key);
        }
        #endregion
    }
}
