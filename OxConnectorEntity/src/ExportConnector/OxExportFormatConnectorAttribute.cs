/*
 * Links a class to the type that implements its export format connector, with at most one per
 * class and no inheritance. The type is checked once in the constructor.
 * NewValnetiaExportFormatConnector later hands it, with a given connector, to
 * ConnectorHelper.NewExportFormatConnector to create an instance.
 */
using System;
using Ox.Sys;
using Ox.Sys.ModelException;
using OxConnectorEntity.Connector_Class;
using OxConnectorEntity.Helpers;

namespace OxConnectorEntity.ExportConnector
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OxExportFormatConnectorAttribute
        : OxBaseAttribute
    {
        private System.Type typeFactoryExportFormatConnector;
        private System.Type typeValnetiaExportFormatConnector;

        public System.Type TypeValnetiaExportFormatConnector
        {
            get { return typeValnetiaExportFormatConnector; }
        }

        /// <summary>
        /// Marked obsolete as an error, so any code that references this property fails to compile;
        /// the setter throws as well.
        /// </summary>
        [Obsolete("Not Implemented",true)]
        public System.Type TypeFactoryExportFormatConnector
        {
            get { return typeFactoryExportFormatConnector; }
            set { throw new OxNotImplementedException("TypeFactoryExportFormatConnector"); }
        }

        public IOxExportFormatConnector NewValnetiaExportFormatConnector(IValnetiaConnector connector)
        {
            return OxConnectorEntity.Helpers.ConnectorHelper.NewExportFormatConnector(connector,typeValnetiaExportFormatConnector);
        }

        public OxExportFormatConnectorAttribute(System.Type typeValnetiaExportFormatConnector)
        {
            // A null type is refused with OxArgumentException, so the contract check below never
            // receives null.
            if (typeValnetiaExportFormatConnector == null)
            {
                throw new OxArgumentException("typeValnetiaExportFormatConnector");
            }
            // A type that does not implement ContractValnetiaExportFormatConnector is rejected
            // here with an invalid-cast exception.
            if (!IxdeNia.Sys.Utils.ClassUtils.ClassIs(OxConnectorEntity.Helpers.ConnectorHelper.ContractValnetiaExportFormatConnector, typeValnetiaExportFormatConnector))
            {
                throw new OxInvalidCastException(typeValnetiaExportFormatConnector.FullName + " not implemented " + OxConnectorEntity.Helpers.ConnectorHelper.ContractValnetiaExportFormatConnector.FullName);
            }                    
            // Stored only after both checks pass, so the field always holds a type that meets the
            // contract.
            this.typeValnetiaExportFormatConnector = typeValnetiaExportFormatConnector;
        }
    }
}
