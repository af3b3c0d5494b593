/*
 * Points the inherited resource lookups of AbstractSRExportFormatType at this assembly's SR
 * resource manager.
 */
using OxConnectorEntity.ExportConnector;
using System.Resources;
using Ox.Sys.ModelException;

namespace Ox.ExcelConnector
{
	/// <summary>
	/// Ressource accesseur.
	/// </summary>
	public sealed class OxSRExportFormatType : AbstractSRExportFormatType
	{
		#region Surcharge de la classe AbstractSRExportFormatType

		/// <summary>
		/// Le ressource manager.
		/// </summary>
		protected override ResourceManager Resource
		{
			get { return Ox.ExcelConnector.Resources.SR.ResourceManager; }
		}

		#endregion
	}
}
