/*
 * Static entry point to one process-wide scheduler provider, which is created when the class
 * initializes and is read and replaced under a shared lock object; many public members simply
 * forward to it. RestartScheduler swaps in a fresh provider and carries over the enabled state.
 * The class also computes run times by schedule type, allowed weekdays and a daily time window,
 * using helpers that pick the earliest active start time. CalculateNextInvokeTime steps forward
 * from a last run, while CalculateRestartInvokeTime works from the time elapsed since one. It also
 * exposes the contract types that registration attributes check against, and resolves a task's
 * label through a provider named by an attribute.
 */
using System;
using System.Threading;
using System.Security.Permissions;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxServices.Scheduling {

	#region OxRuntimeScheduler
	/// <summary>
	/// The MemberAccess reflection assert, repeated on many members, ends code access security
	/// stack walks for that permission here, so callers up the stack need not hold it.
	/// </summary>
	[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
	public static class OxRuntimeScheduler {

		#region Properties

		public static Type RegistryProviderContract {
			get {
				return OxRuntimeScheduler._RegistryProviderContract;
			}
		}

		public static Type FactoryRegistryProviderContract {
			get {
				return OxRuntimeScheduler._FactoryRegistryProviderContract;
			}
		}
		#endregion


		#region static

		#region fields
		private static Type _SchedulerClientContrat = typeof(IOxSchedulerClient);
		private static Type _SchedulerProviderContrat = typeof(IOxSchedulerProvider);
		private static Type _SettingScheduleTaskProviderContrat = typeof(IOxSettingScheduleTaskProvider);
		private static Type _ScheduleTaskContrat = typeof(IOxScheduleTask);
		private static Type _LibelleSchedulerTaskProviderContrat = typeof(IOxLibelleSchedulerTaskProvider);

		private static Type _RegistryProviderContract = typeof(IOxRegistryProvider);
		private static Type _FactoryRegistryProviderContract = typeof(IOxFactoryRegistryProvider);

		/// <summary>
		/// Built during type initialization, so a provider exists before any member runs;
		/// afterwards it changes only through the CurrentSchedulerProvider setter or
		/// RestartScheduler.
		/// </summary>
		private static IOxSchedulerProvider currentSchedulerProvider = init();

		private static object internalStaticObjectShync = null;
		/// <summary>
		/// Lazily creates the lock object: CompareExchange stores a new object only while the field
		/// is still null, so threads racing on first use all return the same instance and the
		/// losers' objects are dropped.
		/// </summary>
		internal static object InternalStaticObjectShync {
			get {
				if (internalStaticObjectShync == null)
					Interlocked.CompareExchange(ref internalStaticObjectShync, new object(), null);
				return internalStaticObjectShync;
			}

		}

		#endregion

		#region current



		/// <summary>
		/// The lock covers only reading or writing the reference; calls made on the returned
		/// provider run outside it, and a reader blocks while RestartScheduler holds the same lock.
		/// </summary>
		public static IOxSchedulerProvider CurrentSchedulerProvider {
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			get {
				Object obj = OxRuntimeScheduler.InternalStaticObjectShync;
				Monitor.Enter(obj);
				try {
					return currentSchedulerProvider;
				} finally {
					Monitor.Exit(obj);
				}
			}
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			set {
				Object obj = OxRuntimeScheduler.InternalStaticObjectShync;
				Monitor.Enter(obj);
				try {
					currentSchedulerProvider = value;
				} finally {
					Monitor.Exit(obj);
				}
			}
		}

		#endregion

		#region construct/destruct

		private static IOxSchedulerProvider init() {
			return new DefaultSchedulerProvider();
		}

		#endregion

		#region public methods

		/// <summary>
		/// Each forwarding member fetches the provider through CurrentSchedulerProvider on every
		/// call, so it acts on whatever provider is current at that moment.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static IResult UpdateSchedule(IOxScheduleTask task) {
			return OxRuntimeScheduler.CurrentSchedulerProvider.UpdateSchedule(task);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static IResult UpdateScheduleImmediate(IOxScheduleTask task) {
			return OxRuntimeScheduler.CurrentSchedulerProvider.UpdateSchedule(task, true);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static IOxScheduleTask GetTask(Type typeofSchedulerClient) {
			return OxRuntimeScheduler.CurrentSchedulerProvider.GetTask(typeofSchedulerClient);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static IOxSchedulerTaskHistory[] GetTasksHistories() {
			return OxRuntimeScheduler.CurrentSchedulerProvider.GetTasksHistories();
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static IOxSchedulerTaskHistory[] GetTaskHistories(IOxScheduleTask task) {
			return OxRuntimeScheduler.CurrentSchedulerProvider.GetTaskHistories(task);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void PurgeHistories() {
			OxRuntimeScheduler.CurrentSchedulerProvider.PurgeHistories();
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void PurgeTaskHistories(IOxScheduleTask task) {
			OxRuntimeScheduler.CurrentSchedulerProvider.PurgeTaskHistories(task);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void RestartScheduler(HaltTaskReason reason) {
			// The whole swap holds the lock that CurrentSchedulerProvider uses, so concurrent
			// callers wait and see the replacement only after it has been started.
			Object obj = InternalStaticObjectShync;
			Monitor.Enter(obj);
			try {
				IOxSchedulerProvider oldProvider = currentSchedulerProvider;
				currentSchedulerProvider = new DefaultSchedulerProvider();
				// Tasks are halted before disposal; the Enabled flag is copied to the replacement
				// before the disposal clears it.
				oldProvider.HaltTasks(reason);
				currentSchedulerProvider.SetEnable(oldProvider.Enabled, true);
				oldProvider.Dispose();
				oldProvider = null;// this statement is useless ! it intends to logicaly destroy the reference -- remove the oldProvider refrerence from the memory
				currentSchedulerProvider.Start(true);
			} finally {
				Monitor.Exit(obj);
			}
		}


		public static IOxScheduleTask[] ScheduleTasks {
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			get { return OxRuntimeScheduler.CurrentSchedulerProvider.ScheduleTasks; }
		}

		public static int ProcessCount {
			get { return OxRuntimeScheduler.CurrentSchedulerProvider.ProcessCount; }
		}

		public static bool Enabled {
			get { return OxRuntimeScheduler.CurrentSchedulerProvider.Enabled; }
			[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
			set { OxRuntimeScheduler.CurrentSchedulerProvider.Enabled = value; }
		}

		public static IOxSchedulerProviderEvents SchedulerProviderEvents {
			get { return OxRuntimeScheduler.CurrentSchedulerProvider.ProviderEvents; }
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void HaltTasks(HaltTaskReason reason) {
			OxRuntimeScheduler.CurrentSchedulerProvider.HaltTasks(reason);
		}

		/// <summary>
		/// The parameterless Start passes false for withHistory.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void Start() {
			OxRuntimeScheduler.CurrentSchedulerProvider.Start(false);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void Start(Boolean withHistory) {
			OxRuntimeScheduler.CurrentSchedulerProvider.Start(withHistory);
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void SetEnableWithTaskHistory(Boolean setValue) {
			OxRuntimeScheduler.CurrentSchedulerProvider.SetEnable(setValue, true);
		}

		/// <summary>
		/// The name is written to the setting after the setting is attached; both refer to the same
		/// object, so the task's new setting carries the task's name.
		/// </summary>
		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static void DisabledTask(IOxScheduleTask task) {
			IOxSettingScheduleTask ssd = OxRuntimeScheduler.DisabledTask();
			task.Setting = ssd;
			task.NextStart = DateTime.MaxValue;
			task.Enabled = false;
			ssd.TaskName = task.Name;
		}

		[ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
		public static IOxSettingScheduleTask DisabledTask() {
			return new DisabledSettingScheduleTask();
		}

		#endregion

		#endregion

		#region constructymethods

		

		public static IOxScheduleTask[] GetRegisterTasks() {
			return OxRuntimeScheduler.CurrentSchedulerProvider.GetRegisterTasks();
		}

		#endregion

		/// <summary>
		/// Returns the label from the provider named by the first
		/// LibelleSchedulerTaskProviderAttribute on the task's client type, or null when that type
		/// carries none; a null task or client type throws OxArgumentNullException.
		/// </summary>
		public static String GetLibelleScheduleTask(IOxScheduleTask task) {
			if (task == null)
				throw new OxArgumentNullException("task");
			if (task.TypeOfSchedulerClient == null)
				throw new OxArgumentNullException("task.TypeOfSchedulerClient");

			LibelleSchedulerTaskProviderAttribute[] attrs = StandardAttributeUtils.GetCustomAttributes<LibelleSchedulerTaskProviderAttribute, Type>(task.TypeOfSchedulerClient, false);
			if (CollectionUtils.IsElementArray(attrs)) {

				// The provider is built through Activator.CreateInstance with its public
				// parameterless constructor and is disposed in finally, even when
				// GetLibelleSchedulerTask throws; the first argument is passed as null.
				IOxLibelleSchedulerTaskProvider provider = (IOxLibelleSchedulerTaskProvider)Activator.CreateInstance(attrs[0].TypeSchedulerTaskProvider);
				try {
					return provider.GetLibelleSchedulerTask(null, task);
				} finally {
					provider.Dispose();
				}
			} else {
				return null;
			}
		}

		public static System.Type LibelleSchedulerTaskProviderContrat {
			get { return OxRuntimeScheduler._LibelleSchedulerTaskProviderContrat; }
		}

		public static System.Type ScheduleTaskContrat {
			get { return OxRuntimeScheduler._ScheduleTaskContrat; }
		}

		public static Type SchedulerClientContrat {
			get { return OxRuntimeScheduler._SchedulerClientContrat; }
		}

		public static Type SchedulerProviderContrat {
			get { return OxRuntimeScheduler._SchedulerProviderContrat; }
		}

		public static Type SettingScheduleTaskProviderContrat {
			get { return OxRuntimeScheduler._SettingScheduleTaskProviderContrat; }
		}


		#region calculer le prochain demarrage

		/// <summary>
		/// Finds the earliest start of the day: begins with the setting's FromTimeSpan and lowers
		/// it to any active interval's earlier FromTime. Example: FromTimeSpan 09:00 with active
		/// intervals from 07:00 and 08:00 gives 07:00, and an inactive 06:00 interval is ignored.
		/// </summary>
		private static void GetValideIntervalFrom(IOxSettingScheduleTask settingTask, out TimeSpan fromTime) {
			fromTime = settingTask.FromTimeSpan;
			TimeSpan minTime = fromTime;
			if (CollectionUtils.IsElementArray(settingTask.Intervals)) {
				foreach (IOxIntervalTask interval in settingTask.Intervals) {
					if (interval.Active && interval.FromTime < minTime) {
						fromTime =interval.FromTime;
						minTime = fromTime;
					}
				}
			}
		}

		/// <summary>
		/// Chooses one from/to pair: the setting's own pair, unless an active interval has an
		/// endpoint below the lowest endpoint seen so far, in which case that interval's pair
		/// replaces it. Example: setting 09:00–17:00 with active interval 07:00–12:00 gives
		/// 07:00–12:00.
		/// </summary>
		private static void GetValideInterval(IOxSettingScheduleTask settingTask, out TimeSpan fromTime, out TimeSpan toTime) {
			fromTime = settingTask.FromTimeSpan;
			toTime = settingTask.ToTimeSpan;
			TimeSpan minTime = ((fromTime < toTime) ? fromTime : toTime);
			if (CollectionUtils.IsElementArray(settingTask.Intervals)) {
				foreach (IOxIntervalTask interval in settingTask.Intervals) {
					if (interval.Active) {
						if (interval.FromTime < minTime || interval.ToTime < minTime) {
							fromTime = interval.FromTime;
							toTime = interval.ToTime;
							minTime = ((fromTime < toTime)? fromTime : toTime);
						}
					}
				}
			}
		}

		private static DateTime ApplyNewTimeFrom(DateTime nextDateTime, IOxSettingScheduleTask setting) {
			TimeSpan fromTimeSpan;
			OxRuntimeScheduler.GetValideIntervalFrom(setting, out fromTimeSpan);
			return DateUtils.ChangeTime(nextDateTime, fromTimeSpan);
		}

		/// <summary>
		/// Uses whichever of the chosen pair's two times is earlier, so a wrapping pair such as
		/// 22:00–06:00 contributes 06:00.
		/// </summary>
		private static DateTime ApplyNewTimeFromTo(DateTime nextDateTime, IOxSettingScheduleTask setting) {
			DateTime result;
			TimeSpan fromTimeSpan;
			TimeSpan toTimeSpan;
			OxRuntimeScheduler.GetValideInterval(setting, out fromTimeSpan, out toTimeSpan);
			if (fromTimeSpan < toTimeSpan) {
				result = DateUtils.ChangeTime(nextDateTime, fromTimeSpan);
			} else {
				result = DateUtils.ChangeTime(nextDateTime, toTimeSpan);
			}
			return result;
		}

		/// <summary>
		/// True when the setting enables the weekday of nextTime; the time of day plays no part.
		/// </summary>
		public static Boolean CanInvokeOnNextWeekDay(DateTime nextTime, IOxSettingScheduleTask setting) {
			if (setting == null)
				throw new OxArgumentNullException("setting");
			return setting.GetWeekDay(nextTime.DayOfWeek);
		}

		/// <summary>
		/// In a normal window both ends are inclusive: with 08:00–18:00, both 08:00 and 18:00 pass
		/// and 18:01 does not. Equal From and To take the wrapping branch.
		/// </summary>
		public static Boolean IsInvokeTimeInTimeRange(DateTime nextTime, IOxSettingScheduleTask setting) {
			if (setting == null)
				throw new OxArgumentNullException("setting");
			if (setting.FromTimeSpan < setting.ToTimeSpan) {
				return nextTime.TimeOfDay >= setting.FromTimeSpan && nextTime.TimeOfDay <= setting.ToTimeSpan;
			} else {
				// Wrapping window such as 22:00–06:00: accepted from today's start up to the end
				// time on the next day, or up to today's end time after midnight.
				DateTime from;
				// Example with 22:00–06:00: 23:00 lies between 22:00 today and 06:00 tomorrow,
				// 03:00 passes through the second test, and 12:00 fails both.
				DateTime dt = nextTime.Subtract(nextTime.TimeOfDay);
				from = dt.Add(setting.FromTimeSpan);
				dt = nextTime.AddDays(1);
				dt = dt.Subtract(nextTime.TimeOfDay);
				DateTime to = dt.Add(setting.ToTimeSpan);
				return (nextTime >= from && nextTime <= to) || nextTime.TimeOfDay <= setting.ToTimeSpan;
			}
		}

		

		/// <summary>
		/// Advances one scheduling step from lastDateTime. Any exception, including the
		/// unknown-type one, is absorbed by the empty catch, and the value reached so far is
		/// returned; that value starts as DateTime.Now.
		/// </summary>
		private static DateTime InnerCalculateNextInvokeTime(DateTime lastDateTime, IOxSettingScheduleTask setting) {
			DateTime result = DateTime.Now;
			try {
				switch (setting.ScheduleTaskType) {
					case ScheduleType.ONETIME:
						result = DateTime.MaxValue;
						break;
					case ScheduleType.INTERVAL:
						result = lastDateTime.AddSeconds(setting.Interval);
						if (!OxRuntimeScheduler.IsInvokeTimeInTimeRange(result, setting)) {
							// A step moves to the next day only when the window does not wrap, its
							// end has been passed, and the last run fell on the same day of the
							// month. Example: interval 3600 s, window 08:00–18:00 and last run
							// 17:30 give 18:30, so the result becomes the next day at the earliest
							// start time.
							if (setting.FromTime < setting.ToTime && result.TimeOfDay > setting.ToTimeSpan) {
								if (lastDateTime.Day == result.Day) {
									result = result.AddDays(1);
								}
							}
							result = OxRuntimeScheduler.ApplyNewTimeFrom(result, setting);
						}
						// compt counts days skipped for disabled weekdays; from the seventh skip
						// on, the result becomes DateTime.MaxValue.
						Int32 compt = 0;
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(result, setting)) {
							result = result.AddDays(1);
							result = OxRuntimeScheduler.ApplyNewTimeFromTo(result, setting);
							if (compt >= 6) {
								result = DateTime.MaxValue;
							}
							compt++;
						}
						break;
					case ScheduleType.DAILY:
						// Daily, weekly and monthly steps share one shape: add the period and set
						// the start time. Then step a day at a time until the weekday is enabled
						// and the result is no longer in the past, and set the start time again.
						result = lastDateTime.AddDays(1);
						result = OxRuntimeScheduler.ApplyNewTimeFrom(result, setting);
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(result, setting) || result < DateTime.Now) {
							result = result.AddDays(1);
						}
						result = OxRuntimeScheduler.ApplyNewTimeFrom(result, setting);
						break;
					case ScheduleType.WEEKLY:
						result = lastDateTime.AddDays(7);
						result = OxRuntimeScheduler.ApplyNewTimeFrom(result, setting);
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(result, setting) || result < DateTime.Now) {
							result = result.AddDays(1);
						}
						result = OxRuntimeScheduler.ApplyNewTimeFrom(result, setting);
						break;
					case ScheduleType.MONTHLY:
						// AddMonths clamps to the month's last day: 31 January plus one month
						// gives the last day of February.
						result = lastDateTime.AddMonths(1);
						result = OxRuntimeScheduler.ApplyNewTimeFrom(result, setting);
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(result, setting) || result < DateTime.Now) {
							result = result.AddDays(1);
						}
						result = OxRuntimeScheduler.ApplyNewTimeFrom(result, setting);
						break;
					default:
						throw new OxTechnicalException("Unknow ScheduleType : " + setting.ScheduleTaskType.ToString());
				}
			} catch { }
			return result;
		}

		/// <summary>
		/// Computes a restart time from the time elapsed since the last run. When a full period has
		/// passed the run is due now; otherwise it falls due once the rest of the period has
		/// elapsed. The same window and weekday adjustments as in the step calculation follow.
		/// </summary>
		public static DateTime CalculateRestartInvokeTime(DateTime historyLastInvoke, IOxSettingScheduleTask setting) {
			if (setting == null)
				throw new OxArgumentNullException("setting");
			DateTime now = DateTime.Now;
			// A last run in the future is clamped to now, so the elapsed span is zero and a full
			// period remains.
			if (historyLastInvoke >= now) {
				historyLastInvoke = now;
			}
			TimeSpan ts = now - historyLastInvoke;
			DateTime datetime = DateTime.Now;
			// With no weekday enabled, a fixed date is returned up front, before any loop that
			// scans for an enabled day.
			if (!(setting.GetWeekDay(DayOfWeek.Monday) || setting.GetWeekDay(DayOfWeek.Tuesday) || setting.GetWeekDay(DayOfWeek.Wednesday) || setting.GetWeekDay(DayOfWeek.Thursday) || setting.GetWeekDay(DayOfWeek.Friday) || setting.GetWeekDay(DayOfWeek.Saturday) || setting.GetWeekDay(DayOfWeek.Sunday))) {
				return new DateTime(2199, 1, 1);
			}
			try {
				switch (setting.ScheduleTaskType) {
					case ScheduleType.ONETIME:
						return DateTime.MaxValue;
					case ScheduleType.INTERVAL:
						// Example: an interval of 600 s with the last run 240 s ago leaves 360 s,
						// so the run is due six minutes from now.
						if (ts.TotalSeconds >= setting.Interval) {
							datetime = now;
						} else {
							Double num = new TimeSpan(0, 0, 0, setting.Interval).TotalSeconds - ts.TotalSeconds;
							datetime = now.AddSeconds(num);
						}
						if (!OxRuntimeScheduler.IsInvokeTimeInTimeRange(datetime, setting)) {
							// Unlike the step calculation, the next-day move here does not compare
							// days of the month.
							if (setting.FromTime < setting.ToTime && datetime.TimeOfDay > setting.ToTimeSpan) {
								datetime = datetime.AddDays(1);
							}
							datetime = OxRuntimeScheduler.ApplyNewTimeFrom(datetime, setting);
						}
						Int32 compt = 0;
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(datetime, setting)) {
							datetime = datetime.AddDays(1);
							datetime = OxRuntimeScheduler.ApplyNewTimeFromTo(datetime, setting);
							if (compt >= 6) {
								return DateTime.MaxValue;
							}
							compt++;
						}
						break;
					case ScheduleType.DAILY:
						// Example: a daily task last run 20 hours ago gives now plus 4 hours; that
						// date is then moved past disabled weekdays and given the start time.
						if (ts.TotalDays >= 1) {
							datetime = now;
						} else {
							Double num2 = new TimeSpan(1, 0, 0, 0).TotalSeconds - ts.TotalSeconds;
							datetime = now.AddSeconds(num2);
						}
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(datetime, setting) || datetime < DateTime.Now) {
							datetime = datetime.AddDays(1);
						}
						datetime = OxRuntimeScheduler.ApplyNewTimeFrom(datetime, setting);
						break;
					case ScheduleType.WEEKLY:
						if (ts.TotalDays >= 7) {
							datetime = now;
						} else {
							Double num3 = new TimeSpan(7, 0, 0, 0).TotalSeconds - ts.TotalSeconds;
							datetime = now.AddSeconds(num3);
						}
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(datetime, setting) || datetime < DateTime.Now) {
							datetime = datetime.AddDays(1);
						}
						datetime = OxRuntimeScheduler.ApplyNewTimeFrom(datetime, setting);
						break;
					case ScheduleType.MONTHLY:
						// Monthly restarts use a fixed 30-day period, while the step calculation
						// uses calendar months.
						if (ts.TotalDays >= 30) {
							datetime = now;
						} else {
							Double num4 = new TimeSpan(30, 0, 0, 0).TotalSeconds - ts.TotalSeconds;
							datetime = now.AddSeconds(num4);
						}
						while (!OxRuntimeScheduler.CanInvokeOnNextWeekDay(datetime, setting) || datetime < DateTime.Now) {
							datetime = datetime.AddDays(1);
						}
						datetime = OxRuntimeScheduler.ApplyNewTimeFrom(datetime, setting);
						break;
					default:
						throw new OxTechnicalException("Unknow ScheduleType : " + setting.ScheduleTaskType.ToString());
				}
			} catch { }
			return datetime;
		}

		/// <summary>
		/// Repeats single steps from lastDateTime and returns the first result not before now.
		/// Example: interval 3600 s, last run 08:00 and now 10:30 give 09:00, then 10:00, and
		/// finally 11:00, provided the window and weekday allow it.
		/// </summary>
		public static DateTime CalculateNextInvokeTime(DateTime lastDateTime, IOxSettingScheduleTask setting) {
			if (setting == null)
				throw new OxArgumentNullException("setting");
			DateTime timeNow = DateTime.Now;
			// A last run already at or after now is returned unchanged, with no step taken.
			if (lastDateTime >= timeNow) {
				return lastDateTime;
			}
			DateTime result = DateTime.MinValue;
			while ((result < timeNow)) {
				result = OxRuntimeScheduler.InnerCalculateNextInvokeTime(lastDateTime, setting);
				lastDateTime = result;
			}
			return result;
		}

		#endregion

		
	}
	#endregion
}
