/*
 * Holds one row of the SettingScheduleTask table as an abstract, ORM-mapped setting. The account
 * id and the task name form its composite primary key, and seven boolean columns say on which
 * weekdays the task may run. SetWeekDay and GetWeekDay are the base-class hooks that turn a
 * DayOfWeek into the matching column. ValnetiaId and Id expose the same account id for the
 * IValnetiaData and common-object contracts. Interval lists have no column here, so Intervals
 * yields an empty array and ignores writes.
 */
using System;

using ODGMapORMAttrs = IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using ODQConfigs = IxdeNia.Sys.ITCData.Data.Query.Configuration;
using ITCCC = IxdeNia.Sys.ITCData.Data.CIL;

using CRUDServices = Ox.CRUDServices;
using OxConnect = Ox.Sys.OxServices.Data;
using OxTypeUtils = IxdeNia.Sys.Utils;
using OxServices = Ox.Sys.OxServices;

namespace Ox.WinApplicationServices.Scheduling
{
	/// <summary>
	/// The class-level attributes bind the type to the SettingScheduleTask mapping, to the
	/// data-plug connection provider and to the ConnectionString configuration key that its queries
	/// use.
	/// </summary>
	[ODGMapORMAttrs.MapInfosORAttribute("SettingScheduleTask")]
	[ODQConfigs.ProviderConfigurationQuery(typeof(OxConnect.ITCProviderDataPlugConnexion))]
	[ODQConfigs.FileConfigQuery("ConnectionString")]
	public abstract class AbstractSQLDataPlugSettingScheduleTask : OxServices.Scheduling.AbstractSettingScheduleTask, Ox.CRUDServices.Contracts.IValnetiaData
	{
		/// <summary>
		/// This is one static array shared by all instances, and the Intervals getter returns this
		/// same reference every time.
		/// </summary>
		private static OxServices.Scheduling.IOxIntervalTask[] empty = OxTypeUtils.CollectionUtils.EmptyArray<OxServices.Scheduling.IOxIntervalTask>();

		#region fields

		/// <summary>
		/// Together with identifTaskName this field forms the composite primary key, so two rows
		/// for one account differ only by their task name.
		/// </summary>
		[ODGMapORMAttrs.FieldMapping("AccountsId", PrimaryKey = true)]
		[ITCCC.ContratDataMemberCILAttribute(typeof(Ox.CRUDServices.Contracts.IValnetiaData), "AccountsId", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private int accountsId;

		[ODGMapORMAttrs.FieldMapping("TaskName", PrimaryKey = true)]
		[ITCCC.ContratDataMemberCILAttribute("TaskName", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private string identifTaskName;

		/// <summary>
		/// Each weekday column starts as true, so a newly constructed setting allows every day
		/// until SetWeekDay or the mapper overwrites it.
		/// </summary>
		[ODGMapORMAttrs.FieldMapping()]
		[ITCCC.ContratDataMemberCILAttribute("IsEnabledSunday", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private bool isEnabledSunday = true;

		[ODGMapORMAttrs.FieldMapping()]
		[ITCCC.ContratDataMemberCILAttribute("IsEnabledMonday", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private bool isEnabledMonday = true;

		[ODGMapORMAttrs.FieldMapping()]
		[ITCCC.ContratDataMemberCILAttribute("IsEnabledTuesday", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private bool isEnabledTuesday = true;

		[ODGMapORMAttrs.FieldMapping()]
		[ITCCC.ContratDataMemberCILAttribute("IsEnabledWednesday", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private bool isEnabledWednesday = true;

		[ODGMapORMAttrs.FieldMapping()]
		[ITCCC.ContratDataMemberCILAttribute("IsEnabledThursday", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private bool isEnabledThursday = true;

		[ODGMapORMAttrs.FieldMapping()]
		[ITCCC.ContratDataMemberCILAttribute("IsEnabledFriday", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private bool isEnabledFriday = true;

		[ODGMapORMAttrs.FieldMapping()]
		[ITCCC.ContratDataMemberCILAttribute("IsEnabledSaturday", Filter = ITCCC.FiltreContratDataMemberType.Restriction, IgnoreCase = true)]
		private bool isEnabledSaturday = true;

		#endregion
		#region construct / destruct

		public AbstractSQLDataPlugSettingScheduleTask()
		{

		}
		#endregion
		#region interface properties

		public int AccountsId
		{
			get { return accountsId; }
			set { accountsId = value; }
		}
		public virtual string IdentifTaskName
		{
			get { return identifTaskName; }
			set { identifTaskName = value; }
		}

		public bool IsEnabledSunday
		{
			get { return isEnabledSunday; }
			set { isEnabledSunday = value; }
		}
		public bool IsEnabledMonday
		{
			get { return isEnabledMonday; }
			set { isEnabledMonday = value; }
		}
		public bool IsEnabledTuesday
		{
			get { return isEnabledTuesday; }
			set { isEnabledTuesday = value; }
		}
		public bool IsEnabledWednesday
		{
			get { return isEnabledWednesday; }
			set { isEnabledWednesday = value; }
		}
		public bool IsEnabledThursday
		{
			get { return isEnabledThursday; }
			set { isEnabledThursday = value; }
		}
		public bool IsEnabledFriday
		{
			get { return isEnabledFriday; }
			set { isEnabledFriday = value; }
		}
		public bool IsEnabledSaturday
		{
			get { return isEnabledSaturday; }
			set { isEnabledSaturday = value; }
		}


		#endregion
		#region interface methods

		/// <summary>
		/// Maps the day onto its column flag. Each of the seven DayOfWeek members has a case, so
		/// the default branch is reached only for a value cast outside 0–6, such as (DayOfWeek)7.
		/// That value throws instead of being silently ignored.
		/// </summary>
		public override void SetWeekDay(DayOfWeek day, bool on)
		{
			switch (day)
			{
				case DayOfWeek.Friday:
					isEnabledFriday = on;
					break;
				case DayOfWeek.Monday:
					isEnabledMonday = on;
					break;
				case DayOfWeek.Saturday:
					isEnabledSaturday = on;
					break;
				case DayOfWeek.Sunday:
					isEnabledSunday = on;
					break;
				case DayOfWeek.Thursday:
					isEnabledThursday = on;
					break;
				case DayOfWeek.Tuesday:
					isEnabledTuesday = on;
					break;
				case DayOfWeek.Wednesday:
					isEnabledWednesday = on;
					break;
				default:
					throw new Ox.Sys.ModelException.OxTechnicalException("Unknow DayOfWeek : " + day.ToString());
			}
		}
		/// <summary>
		/// Reads back the flag that SetWeekDay writes, using the same day-to-field mapping, so a
		/// value set for a day is what this returns for it. Out-of-range values throw the same
		/// technical exception.
		/// </summary>
		public override bool GetWeekDay(DayOfWeek day)
		{
			switch (day)
			{
				case DayOfWeek.Friday:
					return isEnabledFriday;
				case DayOfWeek.Monday:
					return isEnabledMonday;
				case DayOfWeek.Saturday:
					return isEnabledSaturday;
				case DayOfWeek.Sunday:
					return isEnabledSunday;
				case DayOfWeek.Thursday:
					return isEnabledThursday;
				case DayOfWeek.Tuesday:
					return isEnabledTuesday;
				case DayOfWeek.Wednesday:
					return isEnabledWednesday;
				default:
					throw new Ox.Sys.ModelException.OxTechnicalException("Unknow DayOfWeek : " + day.ToString());
			}
		}
		#endregion
		#region datacil
		#region IValnetiaData implementation

		/// <summary>
		/// ValnetiaId and Id are aliases of AccountsId, and writing any of them changes the primary
		/// key value.
		/// </summary>
		public int ValnetiaId
		{
			get
			{
				return this.accountsId;
			}
			set
			{
				this.accountsId = value;
			}
		}
		#endregion
		#region IObjetCommun

		public int Id
		{
			get
			{
				return this.accountsId;
			}
			set
			{
				this.accountsId = value;
			}
		}
		#endregion




		#endregion

		/// <summary>
		/// The setter discards its value and the getter always returns the shared empty array, so
		/// assigning intervals on this type has no effect.
		/// </summary>
		public override OxServices.Scheduling.IOxIntervalTask[] Intervals
		{
			get
			{
				return empty;
			}
			set
			{

			}
		}
	}
}
