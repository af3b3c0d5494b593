/*
 * Supplies this assembly's SR resource manager to the base export-format type, so its strings
 * resolve here.
 */
using OxConnectorEntity.ExportConnector;
using Ox.WinApplicationServices.Resources;
using System.Resources;

namespace Ox.WinApplicationServices
{
    public sealed class OxSRExportFormatType : AbstractSRExportFormatType
    {
        protected override ResourceManager Resource
        {
            get { return SR.ResourceManager; }
        }
    }
}
