/*
 * Maps one OrderSourceType record to an object holding a name, an external ID and an external
 * name, with read-uncommitted isolation. TriggerInfosData runs before inserts and updates, and
 * TriggerCheckValnetiaData runs before every select, insert, update and delete. The class
 * implements IDataOrderSourceType from Ox.CommonCRUDServices.Contracts rather than a contract from
 * the imported Ox.CRUDServices.Contracts namespace.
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
	/// Implementation of DataOrderSourceType
	/// </summary> 
	[MapInfosORAttribute("OrderSourceType", Isolation=TransactionIsolation.ti_ReadUncommitted)]
	[HandlerQueryUpdate(typeof(TriggerInfosData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerInfosData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	public class DataOrderSourceType : BaseInfosData, Ox.CommonCRUDServices.Contracts.IDataOrderSourceType
	{
		#region Datamembers
		[ FieldMapping("Name")]
		[ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.NamesAndTypes, IgnoreCase = true)]
		private string name;
		
		[ FieldMapping("ExternalID")]
		[ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.NamesAndTypes, IgnoreCase = true)]
		private string externalID;
		
		/// <summary>
		/// Bound to the ExternalName column. The Country, Language and Title mapping classes have
		/// no such member.
		/// </summary>
		[ FieldMapping("ExternalName")]
		[ContratDataMemberCIL("ExternalName", Filter = FiltreContratDataMemberType.NamesAndTypes, IgnoreCase = true)]
		private string externalName;
		#endregion


		#region Proprieties
		/// <summary>
		/// Returns and stores the value unchanged, with no null check.
		/// </summary>
		public string ExternalName
		{
			get { return externalName; }
			set { externalName = value; }
		}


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
		/// Public, unlike the internal identity constructors of the mapping classes, so code in
		/// other assemblies can create it with an identity.
		/// </summary>
		public DataOrderSourceType(Ox.Sys.OxSecurity.IWSIdentity identity)
			 : base(identity)
 		{
		}

		// For Serialized only
		internal DataOrderSourceType()
		{}
		#endregion
	}
}
