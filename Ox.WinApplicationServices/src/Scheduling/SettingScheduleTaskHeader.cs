/*
 * Maps a lighter view of the same TasksSettings table, carrying only the name, scheduler number,
 * application, account, task, instance and Active columns. Like the full task type, it runs
 * TriggerCheckValnetiaData as a before-step for select, insert, update and delete. Unlike
 * SettingScheduleTask, it marks no field as a primary or segmented key, and it has no priority,
 * week-day or interval members. Id and ValnetiaId both read and write TaskID.
 */
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxSecurity;
using System;


namespace Ox.WinApplicationServices.Scheduling
{
    [MapInfosOR("TasksSettings")]
    [ProviderConfigurationQuery(typeof(Sys.OxServices.Data.ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class SettingScheduleTaskHeader : ISettingScheduleTaskHeader, IValnetiaData, IData, IDisposable
    {
        #region ISettingScheduleTaskHeader Membres

        [FieldMapping, ContratDataMemberCIL("TaskName", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string TaskName { get; set; }

        [FieldMapping, ContratDataMemberCIL("schedulerNumber", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int SchedulerNumber { get; set; }

        [FieldMapping, ContratDataMemberCIL("AppId", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string AppId { get; set; }


        /// <summary>
        /// Mapped by an explicit column name but, unlike the full task type, without PrimaryKey; it
        /// is also exposed through the IValnetiaData contract.
        /// </summary>
        [FieldMapping("AccountsId"),
        ContratDataMemberCIL(typeof(IValnetiaData),
        "AccountsId", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int AccountsId
        {
            get;
            set;
        }

        [FieldMapping, ContratDataMemberCIL("TaskID", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int TaskID { get; set; }

        [FieldMapping, ContratDataMemberCIL("InstanceID", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int InstanceID { get; set; }

        /// <summary>
        /// Active is a stored column here, and no constructor sets it, so a new header starts with
        /// false.
        /// </summary>
        [FieldMapping, ContratDataMemberCIL("Active", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool Active { get; set; }

        #endregion

        #region IValnetiaData Membres

        /// <summary>
        /// Id, ValnetiaId and TaskID share one value.
        /// </summary>
        public int Id
        {
            get
            {
                return TaskID;
            }
            set
            {
                TaskID = value;
            }
        }

        /// <summary>
        /// Like Id, ValnetiaId has no FieldMapping, so only TaskID is written to the table.
        /// </summary>
        public int ValnetiaId
        {
            get
            {
                return this.TaskID;
            }
            set
            {
                this.TaskID = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Copies only AccountId from the identity; every other field keeps its default value.
        /// </summary>
        public SettingScheduleTaskHeader(IWSIdentity identity)
        {
            AccountsId = identity.AccountId;
        }

        public SettingScheduleTaskHeader()
        {
        }
        #endregion
        #region IDisposable Membres

        /// <summary>
        /// There is nothing to release; the empty body only satisfies IDisposable.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }

}
