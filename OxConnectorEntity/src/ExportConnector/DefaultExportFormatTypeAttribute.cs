/*
 * Marks a connector class with the name of its default export format.
 * ConnectorHelper.InnerGetExportFormatType flags the format whose Name equals it (ordinal,
 * case-sensitive) and throws when none matches. The attribute is not inherited and may appear once
 * per class.
 */
using System;

using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace OxConnectorEntity.ExportConnector
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false,
       AllowMultiple = false)]
    sealed public class DefaultExportFormatTypeAttribute : Ox.Sys.OxBaseAttribute
    {
        private string name;

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="name">Requis / Name of default export format</param>
        public DefaultExportFormatTypeAttribute(string name)
            : base()
        {
            // Null or empty names are refused, so a present attribute always names some format.
            if (STRUtils.IsNullOrEmpty(name))
                throw new OxArgumentNullException("name not defined");
            this.name = name;
        }
    }
}
