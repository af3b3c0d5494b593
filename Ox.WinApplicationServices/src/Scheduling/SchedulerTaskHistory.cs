/*
 * Represents one recorded run of a scheduled task as a persisted row. Class attributes bind it to
 * the SchedulerTaskHistory mapping, with rows ordered by ID or StartDate descending, and field
 * attributes expose each mapped column through the task history contracts. A record can be built
 * from a live task, which copies its name and label, then filled with timing, success and status
 * data. SaveReport writes the in-memory report text to a log file and stores that file's path in
 * FileName. The remaining task-interface members return fixed values, reject writes or throw.
 */
using System;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinCRUDServices.Helpers;
using System.IO;
using System.Text;

namespace Ox.WinApplicationServices.Scheduling
{
    [ProviderConfigurationQueryAttribute(typeof(Ox.Sys.OxServices.Data.ITCProviderDataPlugConnexion)),
        FileConfigQueryAttribute("ConnectionString"),
        MapInfosORAttribute("SchedulerTaskHistory"),
        OrderByMappingAttribute("ID", Fields = "ID", OrderByType = TypeOrderBy.DESC),
        OrderByMappingAttribute("StartDate", Fields = "StartDate", OrderByType = TypeOrderBy.DESC),
        DefautOrderByMappingAttribute("ID")]
    public class SchedulerTaskHistory : Ox.Sys.OxObject, IOxSchedulerTaskHistory , IValnetiaData
    {
        /// <summary>
        /// Timestamp format for log file names has minute precision, so two runs of the same task
        /// and account starting in the same minute get the same file name.
        /// </summary>
        const string cst_DateFormat = "yyyyMMddHHmm";
        /// <summary>
        /// Placeholders are start time, account id and task name in that order, as filled by
        /// SaveReport.
        /// </summary>
        const string cst_PatternFileName = "{0}_{1}_{2}.txt";

        [ContratDataMemberCIL(typeof(IValnetiaData), "AccountsId", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered),
            FieldMappingAttribute("AccountsId", SegmentedKey = true)]
        private int accountsId;

        [ContratDataMemberCIL(typeof(IOxSchedulerTaskHistory), "TaskName", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered),
            FieldMappingAttribute(SegmentedKey = true)]
        private string taskName;

        [ContratDataMemberCIL(typeof(IData), "ID", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered),
            FieldMappingAttribute("ID", PrimaryKey = true ,  AutoPK= true)]
        private int id;

        [ContratDataMemberCIL(typeof(IOxSchedulerTaskHistory), "StartDate", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private DateTime startDate;

        [ContratDataMemberCIL(typeof(IOxSchedulerTaskHistory), "EndDate", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private DateTime? endDate;

        [ContratDataMemberCIL(typeof(IOxSchedulerTaskHistory), "Succeeded", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private bool succeeded;

        [ContratDataMemberCIL(typeof(IOxSchedulerTaskHistory), "StatusCode", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private int statusCode;
        /// <summary>
        /// Unlike its neighbours this field carries no mapping or contract attribute; its text
        /// reaches disk through SaveReport.
        /// </summary>
        private string report;

        [ContratDataMemberCIL(typeof(IOxSchedulerTaskHistory), "FileName", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private string fileName;

        [ContratDataMemberCIL("Libelle", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private string libelle;

        [ContratDataMemberCIL("AppId", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private string appId;

        [ContratDataMemberCIL("ConnectorName", IgnoreCase = true, Filter = FiltreContratDataMemberType.ReadOnlyFiltered), FieldMapping]
        private string connectorName;

        #region implement Ox.Sys.OxServiceScheduling.IOxHistorySchedulerTask

        public string TaskName
        {
            get { return taskName; }
            set { taskName = value; }
        }

        public string ConnectorName
        {
            get { return connectorName; }
            set { connectorName = value; }

        }

        public string AppId
        {
            get { return appId; }
            set { appId = value; }

        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }        

        public string Libelle
        {
            get { return libelle; }
            set { libelle = value; }
        }

        /// <summary>
        /// Save the report store in the Task
        /// </summary>
        public void SaveReport()
        {
            string result = report; 
            // Nothing is written, and FileName is left unchanged, when the report is empty.
            if (!result.IsNullOrEmpty())
            {
                // An existing FileName is reused, so a second call overwrites the same file.
                // Otherwise the name is the account's task-log directory followed by the pattern:
                // for account 42 and task Import this gives <start as yyyyMMddHHmm>_42_Import.txt.
                if (fileName.IsNullOrEmpty())
                {
                    fileName = Misc.DeskTopDataDirectoryTaskLog(accountsId) + STRUtils.Format(cst_PatternFileName,
                        DateUtils.DateTimeToString(startDate, cst_DateFormat),
                        accountsId,
                        taskName);
                }
                // File.WriteAllText replaces any existing content and throws if the target
                // directory does not exist.
                File.WriteAllText(fileName, report, UTF8Encoding.UTF8);
            }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime? EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
        
        public bool Succeeded
        {
            get { return succeeded; }
            set { succeeded = value; }
        }

        public int StatusCode
        {
            get { return statusCode; }
            set { statusCode = value; }
        }

        /// <summary>
        /// Explain the state of StatusCode
        /// </summary>
        public string Report
        {
            get { return report; }
            set { report = value; }
        }

        /// <summary>
        /// Name mirrors taskName and is the key CompareTo sorts by; it can only be changed through
        /// TaskName.
        /// </summary>
        public string Name
        {
            get { return taskName; }
            set
            {
                throw new OxReadOnlyPropertyException("Name");
            }
        }

        /// <summary>
        /// A history row carries no task settings: reads give null and writes throw
        /// OxReadOnlyPropertyException.
        /// </summary>
        public IOxSettingScheduleTask Setting
        {
            get { return null; }
            set
            {
                throw new OxReadOnlyPropertyException("Setting");
            }
        }

        public Type TypeOfSchedulerClient
        {
            get { return null; }
        }

        public Type SettingScheduleTaskProviderType
        {
            get { return null; }
        }

        /// <summary>
        /// ThreadId, Enabled, NextStart and IsBusy report constant values, NextStart giving the
        /// current clock time on each read, and their setters discard the value.
        /// </summary>
        public int ThreadId
        {
            get { return int.MinValue; }
            set { }
        }

        public bool Enabled
        {
            get { return true; }
            set { }
        }

        public DateTime NextStart
        {
            get { return DateTime.Now; }
            set { }
        }

        public bool IsBusy
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Nothing in this class assigns disposeAsking, so DisposeAsking always reads false.
        /// </summary>
        private bool disposeAsking = false;
        public bool DisposeAsking { get { return disposeAsking; } }

        /// <summary>
        /// Rejects null with OxArgumentNullException and non-task objects with
        /// OxInvalidCastException, then defers to the typed overload.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) throw new OxArgumentNullException("obj");
            IOxScheduleTask other = obj as IOxScheduleTask;
            if (other == null)
            {
                throw new OxInvalidCastException(obj.GetType().FullName + " Is not " + OxRuntimeScheduler.ScheduleTaskContrat.FullName);
            }
            return CompareTo(other);
        }

        public int CompareTo(IOxScheduleTask other)
        {
            // Orders by Name through STRUtils.CompareTEXT; other must not be null, since
            // other.Name is read directly.
            return STRUtils.CompareTEXT(Name, other.Name);
        }

        #endregion

        /// <summary>
        /// Copies only the task's name and label; dates, status, account and id stay at their
        /// defaults until set.
        /// </summary>
        public SchedulerTaskHistory(IOxScheduleTask task)
        {
            taskName = task.Name;
            libelle = task.Libelle;
        }

        public SchedulerTaskHistory()
        {
        }

        #region implement IData

        /// <summary>
        /// Part of the segmented key with TaskName, and used by SaveReport for both the log
        /// directory and the file name.
        /// </summary>
        public int AccountsId
        {
            get { return accountsId; }
            set { accountsId = value; }
        }

        /// <summary>
        /// implement IData
        /// </summary>
        public int ValnetiaId
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// implement IData
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        #endregion

        #region IOxSchedulerTask Membres

        public IOxSchedulerClient NewClient()
        {
            throw new OxNotImplementedException("NewClient");
        }

        #endregion

        #region IOxIdentitySchedulerTask Membres

        public IOxIdentityScheduleTask Identity
        {
            get { throw new OxNotImplementedException("Identity"); }
        }

        #endregion

        #region IComparable<IOxIdentitySchedulerTask> Membres

        public int CompareTo(IOxIdentityScheduleTask other)
        {
            throw new OxNotImplementedException();
        }

        #endregion

        #region IEquatable<IOxSchedulerTask> Membres

        public bool Equals(IOxScheduleTask other)
        {
            throw new OxNotImplementedException();
        }

        #endregion

        #region IEquatable<IOxIdentitySchedulerTask> Membres

        public bool Equals(IOxIdentityScheduleTask other)
        {
            throw new OxNotImplementedException();
        }

        #endregion
    }
}
