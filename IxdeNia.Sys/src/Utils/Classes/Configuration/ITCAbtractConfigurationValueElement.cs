/*
 * Configuration element base that also carries the IITCInternalConfigurationValue contract.
 * InternalManagerValueConfiguration.ConvertTo works on that contract: it reads IsCheck, Value and
 * IdentifiantValue and writes ValueToObject and IsCheck.
 */
using System;
using System.Configuration;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// The interface members are implemented explicitly, so they are reachable only through a cast
    /// to IITCInternalConfigurationValue and do not appear on the element's public surface.
    /// </summary>
    public abstract class ITCAbtractConfigurationValueElement: ConfigurationElement, IITCInternalConfigurationValue
    {

        string IITCInternalConfigurationValue.IdentifiantValue
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        bool IITCInternalConfigurationValue.IsCheck
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        string IITCInternalConfigurationValue.Value
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        object IITCInternalConfigurationValue.ValueToObject
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
