/*
 * Holds one settings row with eleven scheduled task slots, numbered 0 to 10, plus seven weekday
 * flags that all slots share. Each slot has a name and a priority. An instance reads and writes
 * the row through one slot, chosen by indice. The overridden Active and Order members switch on
 * indice to reach that slot's name and priority fields. TaskName keeps a name that the Active
 * setter copies into the slot, and a slot counts as active only while its stored name is
 * non-empty. So TaskName must be assigned before Active is set to true. Intervals always yields
 * one shared empty array and ignores writes.
 */
namespace Ox.SageMuranoConnector.Scheduling
{
    using Ox.CRUDServices;
    using Ox.CRUDServices.Contracts;
    using IxdeNia.Sys.ITCData.Data.CIL;
    using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
    using IxdeNia.Sys.ITCData.Data.Query.Classes;
    using IxdeNia.Sys.ITCData.Data.Query.Configuration;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxServices.Scheduling;
    using System;

    /// <summary>
    /// Maps the type under the name SageMuranoSettingScheduleTask and names ConnectionString as its
    /// file configuration key. It attaches TriggerCheckValnetiaData in Before step mode to select,
    /// update, delete and insert queries alike, with ITCProviderDataPlugConnexion as the provider
    /// configuration type.
    /// </summary>
    [
        MapInfosORAttribute("SageMuranoSettingScheduleTask"),
        FileConfigQueryAttribute("ConnectionString"),
        HandlerQuerySelectAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before),
        HandlerQueryUpdateAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before),
        HandlerQueryDeleteAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before),
        HandlerQueryInsertAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before),
        ProviderConfigurationQueryAttribute(typeof(ITCProviderDataPlugConnexion))
    ]
    public sealed class SQLSageMuranoSettingScheduleTask
        : AbstractSettingScheduleTask, IValnetiaData, IData, IDisposable
    {
        /// <summary>
        /// Slot number, 0 to 10, that Active and Order switch on. It carries no mapping attribute,
        /// so its value comes from the constructor or the internal Indice setter. The default of 0
        /// from the parameterless constructor selects the task0 fields.
        /// </summary>
        private int indice;
        /// <summary>
        /// Name that the Active setter copies into the selected slot's name field when given true.
        /// It carries no mapping attribute, and Active reads back the slot's name field, not this
        /// one.
        /// </summary>
        private string taskName;
        
        /// <summary>
        /// Primary key of the row. AccountsId, ValnetiaId and Id all read and write this same
        /// field.
        /// </summary>
        [FieldMappingAttribute("AccountsId", PrimaryKey = true)]
        [ContratDataMemberCILAttribute(typeof(IValnetiaData), "AccountsId", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int accountsId;
        
        /// <summary>
        /// Slot 0 priority. Each of slots 0 through 10 pairs a priority field with a name field.
        /// Order and Active reach them only through the indice switch.
        /// </summary>
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task0Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task0Priority;
        
        /// <summary>
        /// Slot 0 name. A null or empty value makes Active report false when indice is 0, and
        /// setting Active to false writes null here.
        /// </summary>
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task0Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task0Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task1Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task1Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task1Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task1Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task2Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task2Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task2Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task2Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task3Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task3Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task3Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task3Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task4Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task4Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task4Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task4Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task5Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task5Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task5Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task5Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task6Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task6Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task6Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task6Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task7Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task7Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task7Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task7Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task8Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task8Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task8Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task8Name;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task9Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task9Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task9Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task9Name;
        
        /// <summary>
        /// Slot 10 is the highest slot the constructor accepts and the last case in every indice
        /// switch.
        /// </summary>
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task10Priority", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private int task10Priority;
        
        [FieldMappingAttribute()]
        [ContratDataMemberCILAttribute("Task10Name", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private string task10Name;
        
        /// <summary>
        /// Weekday flags start as true, so a new instance is enabled every day until SetWeekDay or
        /// a day property turns a day off. There is one set of flags per instance, not per slot, so
        /// every slot index sees the same days.
        /// </summary>
        [FieldMappingAttribute]
        [ContratDataMemberCILAttribute("IsEnabledSunday", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private bool isEnabledSunday = true;
        
        [FieldMappingAttribute]
        [ContratDataMemberCILAttribute("IsEnabledMonday", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private bool isEnabledMonday = true;
        
        [FieldMappingAttribute]
        [ContratDataMemberCILAttribute("IsEnabledTuesday", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private bool isEnabledTuesday = true;
        
        [FieldMappingAttribute]
        [ContratDataMemberCILAttribute("IsEnabledWednesday", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private bool isEnabledWednesday = true;
        
        [FieldMappingAttribute]
        [ContratDataMemberCILAttribute("IsEnabledThursday", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private bool isEnabledThursday = true;
        
        [FieldMappingAttribute]
        [ContratDataMemberCILAttribute("IsEnabledFriday", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private bool isEnabledFriday = true;
        
        [FieldMappingAttribute]
        [ContratDataMemberCILAttribute("IsEnabledSaturday", Filter = FiltreContratDataMemberType.AllFields, IgnoreCase = true)]
        private bool isEnabledSaturday = true;
        
        /// <summary>
        /// Backs SavedHistory. It starts as true and has no mapping attribute.
        /// </summary>
        private bool savedHistory = true;

        /// <summary>
        /// Initializes a new instance of the SQLSageMuranoSettingScheduleTask class.
        /// </summary>
        internal SQLSageMuranoSettingScheduleTask()
        {
            // Uses base.Active rather than the override, so the base flag is set without the slot
            // switch running. The override's setter would instead write taskName, still null at
            // this point, into the task0 name field.
            base.Active = true;
        }

        /// <summary>
        /// Initializes a new instance of the SQLSageMuranoSettingScheduleTask class.
        /// </summary>
        public SQLSageMuranoSettingScheduleTask(int indice)
            : this()
        {
            // Accepts 0 through 10 inclusive, one value per slot. For example, 11 or -1 throws
            // OxIndexOutOfRangeException before indice is stored, while 0 and 10 pass.
            if ((indice < 0) || (indice > 10))
            {
                throw new OxIndexOutOfRangeException("indice >=1 And indice <=10 (Indice = "
                                                     + indice.ToString());
            }
            // The field holds 0 from the chained constructor and is replaced only once the range
            // check passes.
            this.indice = indice;
        }
        /// <summary>
        /// Plain read and write of savedHistory, with no validation.
        /// </summary>
        public override bool SavedHistory
        {
            get
            {
                return savedHistory;
            }
            set
            {
                savedHistory = value;
            }
        }
        public int AccountsId
        {
            get
            {
                return accountsId;
            }
            set
            {
                accountsId = value;
            }
        }

        /// <summary>
        /// Another name for the same key: assigning 5 here makes AccountsId and Id both read 5.
        /// </summary>
        public int ValnetiaId
        {
            get
            {
                return accountsId;
            }
            set
            {
                accountsId = value;
            }
        }
        public int Id
        {
            get
            {
                return accountsId;
            }
            set
            {
                accountsId = value;
            }
        }

        /// <summary>
        /// Static, so one array is shared by every instance, and Intervals hands out this same
        /// array rather than a new one per call.
        /// </summary>
        private static IOxIntervalTask[] empty = CollectionUtils.EmptyArray<IOxIntervalTask>();

        /// <summary>
        /// The getter always returns the empty array and the setter discards its value. Intervals
        /// assigned to this type are not kept, and callers always see zero intervals.
        /// </summary>
        public override IOxIntervalTask[] Intervals
        {
            get { return empty; }
            set
            {
            }
        }
        /// <summary>
        /// This setter does no range check, unlike the public constructor. A value such as 11 is
        /// accepted here, and the next read or write of Active or Order then throws
        /// OxIndexOutOfRangeException from the switch default.
        /// </summary>
        internal int Indice
        {
            get
            {
                return indice;
            }
            set
            {
                indice = value;
            }
        }
        /// <summary>
        /// The TaskN properties give direct access to every slot regardless of indice, whereas
        /// Order and Active touch only the slot indice selects. For instance, with indice 2,
        /// setting Task2Priority and setting Order change the same field.
        /// </summary>
        public int Task0Priority
        {
            get
            {
                return task0Priority;
            }
            set
            {
                task0Priority = value;
            }
        }
        public string Task0Name
        {
            get
            {
                return task0Name;
            }
            set
            {
                task0Name = value;
            }
        }
        public int Task1Priority
        {
            get
            {
                return task1Priority;
            }
            set
            {
                task1Priority = value;
            }
        }
        public string Task1Name
        {
            get
            {
                return task1Name;
            }
            set
            {
                task1Name = value;
            }
        }
        public int Task2Priority
        {
            get
            {
                return task2Priority;
            }
            set
            {
                task2Priority = value;
            }
        }
        public string Task2Name
        {
            get
            {
                return task2Name;
            }
            set
            {
                task2Name = value;
            }
        }
        public int Task3Priority
        {
            get
            {
                return task3Priority;
            }
            set
            {
                task3Priority = value;
            }
        }
        public string Task3Name
        {
            get
            {
                return task3Name;
            }
            set
            {
                task3Name = value;
            }
        }
        public int Task4Priority
        {
            get
            {
                return task4Priority;
            }
            set
            {
                task4Priority = value;
            }
        }
        public string Task4Name
        {
            get
            {
                return task4Name;
            }
            set
            {
                task4Name = value;
            }
        }
        public int Task5Priority
        {
            get
            {
                return task5Priority;
            }
            set
            {
                task5Priority = value;
            }
        }
        public string Task5Name
        {
            get
            {
                return task5Name;
            }
            set
            {
                task5Name = value;
            }
        }
        public int Task6Priority
        {
            get
            {
                return task6Priority;
            }
            set
            {
                task6Priority = value;
            }
        }
        public string Task6Name
        {
            get
            {
                return task6Name;
            }
            set
            {
                task6Name = value;
            }
        }
        public int Task7Priority
        {
            get
            {
                return task7Priority;
            }
            set
            {
                task7Priority = value;
            }
        }
        public string Task7Name
        {
            get
            {
                return task7Name;
            }
            set
            {
                task7Name = value;
            }
        }
        public int Task8Priority
        {
            get
            {
                return task8Priority;
            }
            set
            {
                task8Priority = value;
            }
        }
        public string Task8Name
        {
            get
            {
                return task8Name;
            }
            set
            {
                task8Name = value;
            }
        }
        public int Task9Priority
        {
            get
            {
                return task9Priority;
            }
            set
            {
                task9Priority = value;
            }
        }
        public string Task9Name
        {
            get
            {
                return task9Name;
            }
            set
            {
                task9Name = value;
            }
        }
        public int Task10Priority
        {
            get
            {
                return task10Priority;
            }
            set
            {
                task10Priority = value;
            }
        }
        public string Task10Name
        {
            get
            {
                return task10Name;
            }
            set
            {
                task10Name = value;
            }
        }
        /// <summary>
        /// The day properties read and write the same fields that SetWeekDay and GetWeekDay use.
        /// </summary>
        public bool IsEnabledSunday
        {
            get
            {
                return isEnabledSunday;
            }
            set
            {
                isEnabledSunday = value;
            }
        }
        public bool IsEnabledMonday
        {
            get
            {
                return isEnabledMonday;
            }
            set
            {
                isEnabledMonday = value;
            }
        }
        public bool IsEnabledTuesday
        {
            get
            {
                return isEnabledTuesday;
            }
            set
            {
                isEnabledTuesday = value;
            }
        }
        public bool IsEnabledWednesday
        {
            get
            {
                return isEnabledWednesday;
            }
            set
            {
                isEnabledWednesday = value;
            }
        }
        public bool IsEnabledThursday
        {
            get
            {
                return isEnabledThursday;
            }
            set
            {
                isEnabledThursday = value;
            }
        }
        public bool IsEnabledFriday
        {
            get
            {
                return isEnabledFriday;
            }
            set
            {
                isEnabledFriday = value;
            }
        }
        public bool IsEnabledSaturday
        {
            get
            {
                return isEnabledSaturday;
            }
            set
            {
                isEnabledSaturday = value;
            }
        }

        /// <summary>
        /// Writes the flag for one day. The flags are shared rather than per slot, so turning
        /// Monday off here turns it off whatever indice is.
        /// </summary>
        public override void SetWeekDay(System.DayOfWeek day, bool on)
        {
            switch (day)
            {
                case DayOfWeek.Friday: isEnabledFriday = on; break;
                case DayOfWeek.Monday: isEnabledMonday = on; break;
                case DayOfWeek.Saturday: isEnabledSaturday = on; break;
                case DayOfWeek.Sunday: isEnabledSunday = on; break;
                case DayOfWeek.Thursday: isEnabledThursday = on; break;
                case DayOfWeek.Tuesday: isEnabledTuesday = on; break;
                case DayOfWeek.Wednesday: isEnabledWednesday = on; break;
                // DayOfWeek has seven named values, all handled above. This branch is reached only
                // for a value cast from outside that range, such as (DayOfWeek)7.
                default:
                    throw new OxTechnicalException("Unknow DayOfWeek : " + day.ToString());
            }
        }

        /// <summary>
        /// Reads the flag for one day with the same mapping as SetWeekDay. For example,
        /// SetWeekDay(DayOfWeek.Friday, false) followed by GetWeekDay(DayOfWeek.Friday) returns
        /// false.
        /// </summary>
        public override bool GetWeekDay(System.DayOfWeek day)
        {
            switch (day)
            {
                case DayOfWeek.Friday: return isEnabledFriday;
                case DayOfWeek.Monday: return isEnabledMonday;
                case DayOfWeek.Saturday: return isEnabledSaturday;
                case DayOfWeek.Sunday: return isEnabledSunday;
                case DayOfWeek.Thursday: return isEnabledThursday;
                case DayOfWeek.Tuesday: return isEnabledTuesday;
                case DayOfWeek.Wednesday: return isEnabledWednesday;
                // Same out-of-range case as in SetWeekDay: only an integer cast outside the seven
                // named days lands here.
                default:
                    throw new OxTechnicalException("Unknow DayOfWeek : " + day.ToString());
            }
        }

        /// <summary>
        /// Activity comes from stored data rather than a flag: the getter asks whether the selected
        /// slot has a name, and the setter fills or clears that name. The base flag set by the
        /// constructor plays no part in what this getter returns.
        /// </summary>
        public override bool Active
        {
            get
            {
                // Example: with indice 4 and task4Name set to "A", the getter returns true. With
                // task4Name null or empty, it returns false.
                switch (indice)
                {
                    case 0: return !STRUtils.IsNullOrEmpty(task0Name);
                    case 1: return !STRUtils.IsNullOrEmpty(task1Name);
                    case 2: return !STRUtils.IsNullOrEmpty(task2Name);
                    case 3: return !STRUtils.IsNullOrEmpty(task3Name);
                    case 4: return !STRUtils.IsNullOrEmpty(task4Name);
                    case 5: return !STRUtils.IsNullOrEmpty(task5Name);
                    case 6: return !STRUtils.IsNullOrEmpty(task6Name);
                    case 7: return !STRUtils.IsNullOrEmpty(task7Name);
                    case 8: return !STRUtils.IsNullOrEmpty(task8Name);
                    case 9: return !STRUtils.IsNullOrEmpty(task9Name);
                    case 10: return !STRUtils.IsNullOrEmpty(task10Name);
                    // Reached only when indice lies outside 0 to 10, which the public constructor
                    // prevents but the internal Indice setter does not.
                    default: throw new OxIndexOutOfRangeException("indice >=1 And indice <=10 (Indice = "
                                                     + indice.ToString());
                }
            }
            set
            {
                // Sets the base flag to true whatever value is given, so it stays true even when
                // this call deactivates the slot.
                base.Active = true;
                // Order of calls matters: true copies the current taskName into the slot.
                // Assigning TaskName first and then Active = true stores that name. If taskName is
                // still null, the slot name becomes null and the getter keeps returning false.
                switch (indice)
                {
                    // Setting false always writes null, so deactivating a slot drops its stored
                    // name. Re-enabling the slot needs TaskName set again before Active = true.
                    case 0: if (value) task0Name = taskName; else task0Name = null; break;
                    case 1: if (value) task1Name = taskName; else task1Name = null; break;
                    case 2: if (value) task2Name = taskName; else task2Name = null; break;
                    case 3: if (value) task3Name = taskName; else task3Name = null; break;
                    case 4: if (value) task4Name = taskName; else task4Name = null; break;
                    case 5: if (value) task5Name = taskName; else task5Name = null; break;
                    case 6: if (value) task6Name = taskName; else task6Name = null; break;
                    case 7: if (value) task7Name = taskName; else task7Name = null; break;
                    case 8: if (value) task8Name = taskName; else task8Name = null; break;
                    case 9: if (value) task9Name = taskName; else task9Name = null; break;
                    case 10: if (value) task10Name = taskName; else task10Name = null; break;
                    default: throw new OxIndexOutOfRangeException("indice >=1 And indice <=10 (Indice = "
                                                     + indice.ToString());
                }
            }
        }

        /// <summary>
        /// Order is the selected slot's priority, stored as given with no range check.
        /// </summary>
        public override int Order
        {
            get
            {
                // Example: with indice 7 and task7Priority 3, Order returns 3.
                switch (indice)
                {
                    case 0: return task0Priority;
                    case 1: return task1Priority;
                    case 2: return task2Priority;
                    case 3: return task3Priority;
                    case 4: return task4Priority;
                    case 5: return task5Priority;
                    case 6: return task6Priority;
                    case 7: return task7Priority;
                    case 8: return task8Priority;
                    case 9: return task9Priority;
                    case 10: return task10Priority;
                    default: throw new OxIndexOutOfRangeException("indice >=1 And indice <=10 (Indice = "
                                                     + indice.ToString());
                }
            }
            // Writing Order changes only the selected slot's priority and leaves the other ten
            // slots unchanged. For instance, with indice 0, Order = 5 sets task0Priority to 5
            // only.
            set
            {
                switch (indice)
                {
                    case 0: task0Priority = value; break;
                    case 1: task1Priority = value; break;
                    case 2: task2Priority = value; break;
                    case 3: task3Priority = value; break;
                    case 4: task4Priority = value; break;
                    case 5: task5Priority = value; break;
                    case 6: task6Priority = value; break;
                    case 7: task7Priority = value; break;
                    case 8: task8Priority = value; break;
                    case 9: task9Priority = value; break;
                    case 10: task10Priority = value; break;
                    default: throw new OxIndexOutOfRangeException("indice >=1 And indice <=10 (Indice = "
                                                      + indice.ToString());
                }
            }
        }

        /// <summary>
        /// Stored only in taskName, which has no mapping attribute. It reaches a slot name field
        /// only when Active is then set to true.
        /// </summary>
        public override string TaskName
        {
            get
            {
                return taskName;
            }
            set
            {
                taskName = value;
            }
        }
    }
}
