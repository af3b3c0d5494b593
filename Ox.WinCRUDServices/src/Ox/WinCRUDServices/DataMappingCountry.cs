/*
 * Maps one MappingCountry record to an object holding a name and an external ID, with
 * read-uncommitted isolation. The class attributes run TriggerInfosData before inserts and
 * updates, and TriggerCheckValnetiaData before every select, insert, update and delete.
 */
using System.ServiceModel;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;


namespace Ox.WinCRUDServices
{
	/// <summary>
	/// Implementation of DataMappingCountry
	/// </summary> 
	[MapInfosORAttribute("MappingCountry", Isolation=TransactionIsolation.ti_ReadUncommitted)]
	[HandlerQueryUpdate(typeof(TriggerInfosData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerInfosData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	public class DataMappingCountry : BaseInfosData, IDataMappingCountry
	{
		#region Datamembers
		/// <summary>
		/// Bound to the Name column. The contract entry uses the NamesAndTypes filter with case
		/// ignored.
		/// </summary>
		[ FieldMapping("Name")]
		[ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.NamesAndTypes, IgnoreCase = true)]
		private string name;
		
		[ FieldMapping("ExternalID")]
		[ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.NamesAndTypes, IgnoreCase = true)]
		private string externalID;
		#endregion


		#region Proprieties
		/// <summary>
		/// Stores and returns the value exactly as given, with no trimming or null check.
		/// </summary>
		public string ExternalID
		{
			get { return externalID; }
			set { externalID = value; }
		}


		public string Name
		{
			get { return name; }
			set { name = value; }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Passes the caller's identity to BaseInfosData. Because this constructor is internal,
		/// only this assembly can create instances with an identity.
		/// </summary>
		internal DataMappingCountry(Ox.Sys.OxSecurity.IWSIdentity identity)
			 : base(identity)
 		{
		}

		// For Serialized only
		internal DataMappingCountry()
		{}
		#endregion
	}
}
