/*
 * Caption provider base: a subclass supplies a ResourceManager, and GetCaption looks up the
 * format's Name there. When ResourceManager.GetString finds no entry it returns null, and the
 * format's own Caption is used instead.
 */
using System;
using System.Text;

using Ox.Sys.ModelException;
using System.Resources;

namespace OxConnectorEntity.ExportConnector
{
    [Serializable]
    public abstract class AbstractSRExportFormatType : Ox.Sys.OxObject, ISRProviderExportFormatType
    {
        protected abstract ResourceManager Resource { get; }

        public string GetCaption(IOxExportFormatConnector exportConnector, IExportFormatType formatType)
        {
            string value = this.Resource.GetString(formatType.Name);
            if (value == null) return formatType.Caption;
            return value;
        }
    }
}
