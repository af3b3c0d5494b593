/*
 * A class or interface carries at most one of these, and subclasses do not inherit it. The type it
 * holds has passed ClassUtils.ClassIs against ConnectorHelper.ContractSRProviderExportFormatType
 * before the attribute exists.
 */
using System;
using Ox.Sys;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using OxConnectorEntity.Helpers;



namespace OxConnectorEntity.ExportConnector
{
    /// <summary>
    /// Names the provider type that supplies captions for export formats. It is validated against
    /// the provider contract when constructed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple=false)]
    public sealed class SRExportFormatTypeAttribute : OxBaseAttribute
    {
        private Type typeSRProviderExportFormatType;       
       
        public Type TypeSRProviderExportFormatType
        {
            get { return this.typeSRProviderExportFormatType; }
        }     
        
        public SRExportFormatTypeAttribute(Type typeSRProviderExportFormatType)
        {          
            // Null is rejected first because the contract check's error message reads FullName
            // from the type.
            if (typeSRProviderExportFormatType == null)
            {
                throw new OxArgumentException("typeSRProviderExportFormatType");
            }
            if (!ClassUtils.ClassIs(OxConnectorEntity.Helpers.ConnectorHelper.ContractSRProviderExportFormatType, typeSRProviderExportFormatType))
            {
                throw new OxInvalidCastException(typeSRProviderExportFormatType.FullName + " not implemented " + OxConnectorEntity.Helpers.ConnectorHelper.ContractSRProviderExportFormatType.FullName);
            }
            // The field is set only after both checks pass, so a constructed attribute never holds
            // a rejected type.
            this.typeSRProviderExportFormatType = typeSRProviderExportFormatType;
        }       

    }
}
