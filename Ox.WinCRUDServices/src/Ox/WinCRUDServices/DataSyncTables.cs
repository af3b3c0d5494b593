/*
 * Defines a SyncTables data entity that maps a table name, an original file name and a text
 * payload to columns and exposes them through the data contract. Before handlers are attached to
 * every operation, and a TriggerSyncTables handler runs after a delete. Both constructors stamp
 * Created and Modified with the current local time, so a new record has both set before anything
 * is saved.
 */
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.WinCRUDServices.Triggers;
using System;
using static Ox.WinCRUDServices.Triggers.TriggerSyncTables;

namespace Ox.WinCRUDServices
{
    [MapInfosOR("SyncTables", Isolation = IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.ti_Snapshot)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(Triggers.TriggerSyncTables), StepMode = StepExecuteMode.After)]
    public class DataSyncTables : BaseExternalData, IDataSyncTables
    {
        [FieldMapping("TableName")]
        [ContratDataMemberCIL("TableName", Filter = FiltreContratDataMemberType.SelectOutputAndUpdateInput, IgnoreCase = true)]
        private string tableName;

        [FieldMapping("OrgFileName")]
        [ContratDataMemberCIL("OrgFileName", Filter = FiltreContratDataMemberType.SelectOutputAndUpdateInput, IgnoreCase = true)]
        private string orgFileName;


        /// <summary>
        /// DataToSynchronize is held as a plain string, and this class does not interpret its
        /// contents.
        /// </summary>
        [FieldMapping("DataToSynchronize")]
        [ContratDataMemberCIL("DataToSynchronize", Filter = FiltreContratDataMemberType.SelectOutputAndUpdateInput, IgnoreCase = true)]
        private string dataToSynchronize;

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

        public string OrgFileName
        {
            get { return orgFileName; }
            set { orgFileName = value; }
        }

        internal DataSyncTables(Ox.Sys.OxSecurity.IWSIdentity identity) :
            base(identity)
        {
            // DateTime.Now is read twice, so Created and Modified can differ by a few ticks, and
            // both are local time rather than UTC.
            base.Created = DateTime.Now;
            base.Modified = DateTime.Now;
        }

        /// <summary>
        /// This constructor is public, unlike the identity one, so a record can be created outside
        /// the assembly without an identity.
        /// </summary>
        public DataSyncTables() : base()
        {
            base.Created = DateTime.Now;
            base.Modified = DateTime.Now;
        }
    }
}
