/*
 * Holds the e-mail entries keyed by their Name and exposes them both as the concrete collection
 * and through the typed interface. Interface calls cast incoming items to ITCEMailElement, so
 * passing another implementation of IITCEMailElement throws InvalidCastException.
 */
using System.Configuration;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config;
using System;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class ITCEMailElementCollection : ITCConfigurationElementCollection<ITCEMailElement>, IITCEMailElementCollection
    {
        protected override object GetElementKey(ITCEMailElement element) => element.Name;

        /// <summary>
        /// Called for each entry the configuration system reads, before that entry's attributes are
        /// filled in.
        /// </summary>
        protected override ConfigurationElement CreateNewElement()
        {
            return new ITCEMailElement();
        }

        Type IITCConfigurationElementCollection<IITCEMailElement>.TypeElement => typeof(ITCEMailElement);

        void IITCConfigurationElementCollection<IITCEMailElement>.Add(IITCEMailElement item)
        {
            base.Add((ITCEMailElement)item);
        }
        void IITCConfigurationElementCollection<IITCEMailElement>.Remove(IITCEMailElement item)
        {
            base.Remove((ITCEMailElement)item);
        }

        IITCEMailElement IITCConfigurationElementCollection<IITCEMailElement>.this[int index] 
        {
            set { base[index] = (ITCEMailElement)value; }
            get { return base[index]; }
        }

        IITCEMailElement IITCConfigurationElementCollection<IITCEMailElement>.GetElementByKey(object key)
        {
            return base.GetElementByKey(key);
        }
    }
}
