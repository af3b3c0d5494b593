/*
 * Holds service descriptions of type ITCInfosService and exposes them through
 * IITCInfosServiceCollection. The interface members are implemented explicitly and forward to the
 * typed base collection, calling Validate on incoming items before casting them to
 * ITCInfosService.
 */
using System;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Utils;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.ITCFactoryServices.Configuration
{
	/// <summary>
	/// Classe de base des services d'informations
	/// </summary>
	public sealed class ITCInfosServiceCollection :
		ITCInfosElementCollection<ITCInfosService>,
        IITCInfosServiceCollection
	{
		public ITCInfosServiceCollection() : 
			base()
		{
		}
        #region IITCInfosServiceCollection Members

        /// <summary>
        /// The typed result of the base lookup is returned directly as the interface type.
        /// </summary>
        IITCInfosService IITCConfigurationElementCollection<IITCInfosService>.GetElementByKey(Object key)
        {
            return this.GetElementByKey(key);
        }

        void IITCConfigurationElementCollection<IITCInfosService>.Add(IITCInfosService item)
        {
            // Validate runs before the cast, so the item is added only if that call returns
            // normally.
            Validate(item);
            this.Add((ITCInfosService)item);
        }

        void IITCConfigurationElementCollection<IITCInfosService>.Clear()
        {
            this.Clear();
        }

        void IITCConfigurationElementCollection<IITCInfosService>.Remove(IITCInfosService item)
        {
            Validate(item);
            this.Remove((ITCInfosService)item);
        }

        IITCInfosService IITCConfigurationElementCollection<IITCInfosService>.this[int index]
        {
            get { return base[index]; }
            set
            {
                // Only the setter validates and casts; the getter returns the stored element
                // unchanged.
                Validate(value);

                base[index] = (ITCInfosService)value;
            }
        }

        #endregion
    } // end class
} // end namespace
