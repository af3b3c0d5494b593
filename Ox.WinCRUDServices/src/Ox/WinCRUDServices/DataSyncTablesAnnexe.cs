/*
 * Maps one SyncTablesAnnexe record, pairing a table name with a DataToSynchronize string, and
 * leaves the transaction isolation unspecified. TriggerCheckValnetiaData runs before every select,
 * insert, update and delete, and TriggerInfosData runs before inserts and updates. Results are
 * sorted by ID in ascending order by default. Both constructors stamp Created and Modified with
 * the current local time.
 */
using System;
using System.ServiceModel;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;


namespace Ox.WinCRUDServices
{
	/// <summary>
	/// Implementation of DataSyncTablesAnnexe
	/// </summary> 
	[MapInfosORAttribute("SyncTablesAnnexe", Isolation=TransactionIsolation.ti_Unspecified)]
	[HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryUpdate(typeof(TriggerInfosData), StepMode=StepExecuteMode.Before)]
	[HandlerQueryInsert(typeof(TriggerInfosData), StepMode=StepExecuteMode.Before)]
	[OrderByMapping("ID", Fields="ID", OrderByType=TypeOrderBy.ASC)]
	[DefautOrderByMapping("ID")]
	public class DataSyncTablesAnnexe : BaseInfosData, IDataSyncTablesAnnexe
	{
		#region Datamembers
		[ FieldMapping("TableName")]
		[ContratDataMemberCIL("TableName", Filter = FiltreContratDataMemberType.NamesAndTypes, IgnoreCase = true)]
		private string tableName;
		
		/// <summary>
		/// Held as a plain string. Nothing here parses or checks its content.
		/// </summary>
		[ FieldMapping("DataToSynchronize")]
		[ContratDataMemberCIL("DataToSynchronize", Filter = FiltreContratDataMemberType.NamesAndTypes, IgnoreCase = true)]
		private string dataToSynchronize;
		#endregion


		#region Proprieties
		public string DataToSynchronize
		{
			get { return dataToSynchronize; }
			set { dataToSynchronize = value; }
		}


		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}
		#endregion
		#region Constructor
		/// <summary>
		/// Created and Modified come from two separate DateTime.Now reads, so they can differ by a
		/// few ticks. Both are local time, not UTC.
		/// </summary>
		internal DataSyncTablesAnnexe(Ox.Sys.OxSecurity.IWSIdentity identity)
			 : base(identity)
 		{
			Created = DateTime.Now;
			Modified = DateTime.Now;
		}

		// For Serialized only
		public DataSyncTablesAnnexe()
		{
				Created = DateTime.Now;
				Modified = DateTime.Now;
		}
		#endregion
	}
}
