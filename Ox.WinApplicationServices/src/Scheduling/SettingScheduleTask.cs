/*
 * Maps one row of the TasksSettings table to a schedule task setting, which the data layer reads
 * and writes through attribute metadata: FieldMapping marks each stored column, and
 * ContratDataMemberCIL names that column for the contract. AccountsId is the primary key, and
 * TaskID and InstanceID are segmented keys. Several members have no column of their own and act as
 * views over others: Order reads and writes Priority, Id and ValnetiaId read and write TaskID, and
 * the week-day accessors pass the instance to WeekDayHelper. Intervals is not stored and always
 * yields one shared empty array.
 */
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.OxSecurity;
using System;


namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// Row type for the TasksSettings table; every select, insert, update and delete first runs
    /// TriggerCheckValnetiaData. Keys are AccountsId plus the segmented TaskID and InstanceID.
    /// </summary>
    [MapInfosOR("TasksSettings")]
    [ProviderConfigurationQuery(typeof(Sys.OxServices.Data.ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class SettingScheduleTask : AbstractSettingScheduleTask, ISettingScheduleTask, IDisposable, IValnetiaData, IData
    {
        /// <summary>
        /// Sets the inherited Active flag to true; the indice constructor chains here first, but
        /// the identity constructor does not.
        /// </summary>
        public SettingScheduleTask()
        {
            base.Active = true;
        }

        public SettingScheduleTask(int indice)
            : this()
        {
            // Any indice below 0 or above 10 throws before Indice is assigned; for example, 11
            // throws and 10 is kept.
            if (indice < 0 || indice > 10) throw new OxIndexOutOfRangeException("indice >=1 And indice <=10 (Indice = " + indice.ToString());
            this.Indice = indice;
        }

        /// <summary>
        /// Takes only the account number from the identity and does not chain to the parameterless
        /// constructor, so base.Active is not set to true on this path.
        /// </summary>
        public SettingScheduleTask(IWSIdentity identity)
        {
            AccountsId = identity.AccountId;
        }

        #region ISettingScheduleTask Membres


        /// <summary>
        /// Priority is also the storage behind Order, so writing either one changes both.
        /// </summary>
        [FieldMapping, ContratDataMemberCIL("Priority", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int Priority { get; set; }

        [FieldMapping, ContratDataMemberCIL("TaskName", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public override string TaskName { get; set; }

        [FieldMapping, ContratDataMemberCIL("schedulerNumber", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int SchedulerNumber { get; set; }

        [FieldMapping, ContratDataMemberCIL("AppId", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string AppId { get; set; }

        [FieldMapping, ContratDataMemberCIL("IsEnabledSunday", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool IsEnabledSunday { get; set; }

        [FieldMapping, ContratDataMemberCIL("IsEnabledTuesday", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool IsEnabledTuesday { get; set; }

        [FieldMapping, ContratDataMemberCIL("IsEnabledWednesday", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool IsEnabledWednesday { get; set; }

        [FieldMapping, ContratDataMemberCIL("IsEnabledThursday", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool IsEnabledThursday { get; set; }

        [FieldMapping, ContratDataMemberCIL("IsEnabledFriday", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool IsEnabledFriday { get; set; }

        [FieldMapping, ContratDataMemberCIL("IsEnabledSaturday", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool IsEnabledSaturday { get; set; }

        [FieldMapping, ContratDataMemberCIL("IsEnabledMonday", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool IsEnabledMonday { get; set; }

        [FieldMapping, ContratDataMemberCIL("AdvancedMode", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public bool AdvancedMode { get; set; }

        /// <summary>
        /// Primary key column. Also exposed through the IValnetiaData contract, which the trigger
        /// sees.
        /// </summary>
        [FieldMapping("AccountsId", PrimaryKey = true)]
        [ContratDataMemberCIL(typeof(IValnetiaData),
        "AccountsId", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int AccountsId
        {
            get;
            set;
        }

        /// <summary>
        /// TaskID and InstanceID form the segmented part of the key beside AccountsId; Id and
        /// ValnetiaId also write this field, so setting either one changes which row the object
        /// addresses.
        /// </summary>
        [FieldMapping(SegmentedKey = true)]
        [ContratDataMemberCIL("TaskID", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int TaskID { get; set; }

        [FieldMapping(SegmentedKey = true)]
        [ContratDataMemberCIL("InstanceID", Filter = FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int InstanceID { get; set; }

        /// <summary>
        /// ValnetiaId, Id and TaskID are one value; setting any of them changes the other two.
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

        /// <summary>
        /// Indice has no FieldMapping, so it lives in memory only and is never written to the
        /// table.
        /// </summary>
        public int Indice
        {
            get;
            set;
        }

        /// <summary>
        /// Forwards to Priority; for example, setting Order to 3 makes Priority 3, and 3 is what
        /// gets stored in the Priority column.
        /// </summary>
        public override int Order
        {
            get { return Priority; }
            set { Priority = value; }
        }

        /// <summary>
        /// Passes this instance to WeekDayHelper, which does the per-day work; GetWeekDay below
        /// reads through the same helper.
        /// </summary>
        public override void SetWeekDay(System.DayOfWeek day, bool on)
        {
            WeekDayHelper.SetWeekDay(day, on, this);
        }

        public override bool GetWeekDay(System.DayOfWeek day)
        {
            return WeekDayHelper.GetWeekDay(day, this);
        }

        /// <summary>
        /// The field is static, so every instance returns the same empty array from Intervals.
        /// </summary>
        private static IOxIntervalTask[] empty = CollectionUtils.EmptyArray<IOxIntervalTask>();
        /// <summary>
        /// Field initializers run under every constructor, so history saving starts on for each new
        /// instance.
        /// </summary>
        private bool savedHistory = true;

        public override bool SavedHistory
        {
            get
            {
                return this.savedHistory;
            }
            set
            {
                this.savedHistory = value;
            }
        }

        /// <summary>
        /// Reads always return the shared empty array and writes are dropped, so any intervals
        /// assigned here are not kept.
        /// </summary>
        public override IOxIntervalTask[] Intervals
        {
            get
            {
                return empty;
            }
            set
            {
            }
        }

        #endregion

        #region IValnetiaData Membres

        /// <summary>
        /// Exposed for the IValnetiaData contract; Id carries no FieldMapping, so only TaskID
        /// reaches the table.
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

        #endregion
    }

}
