/*
 * Keyed collection of named SMTP client entries, read from the section's ManagerSmtpClient element
 * and looked up by trimmed Name. The explicit interface members forward to the base collection and
 * cast incoming items to ITCManagerSmtpElement, so an item of another IITCManagerSmtpElement
 * implementation throws InvalidCastException.
 */
using System.Configuration;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.Config;
using System;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class ITCManagerSmtpElementollection : ITCConfigurationElementCollection<ITCManagerSmtpElement>, IITCManagerSmtpElementollection
    {
        protected override ConfigurationElement CreateNewElement() => new ITCManagerSmtpElement();
        protected override object GetElementKey(ITCManagerSmtpElement element) => element.Name;

        Type IITCConfigurationElementCollection<IITCManagerSmtpElement>.TypeElement => typeof(ITCManagerSmtpElement);

        void IITCConfigurationElementCollection<IITCManagerSmtpElement>.Add(IITCManagerSmtpElement item)
        {
            base.Add((ITCManagerSmtpElement)item);
        }
        void IITCConfigurationElementCollection<IITCManagerSmtpElement>.Remove(IITCManagerSmtpElement item)
        {
            base.Remove((ITCManagerSmtpElement)item);
        }

        IITCManagerSmtpElement IITCConfigurationElementCollection<IITCManagerSmtpElement>.this[int index]
        {
            set { base[index] = (ITCManagerSmtpElement)value; }
            get { return base[index]; }
        }

        /// <summary>
        /// The key is the entry's Name value, because GetElementKey returns Name.
        /// </summary>
        IITCManagerSmtpElement IITCConfigurationElementCollection<IITCManagerSmtpElement>.GetElementByKey(object key)
        {
            return base.GetElementByKey(key);
        }
    }
}
