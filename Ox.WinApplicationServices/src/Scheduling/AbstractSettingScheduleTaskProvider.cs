/*
 * Manages the schedule settings of the registered tasks for one application and identity, reading
 * and writing them through SettingScheduleTask queries. RefreshSettings needs to run first: it
 * loads or creates a setting for each registered task and fills tasksAndSettings. GetApplySetting
 * searches that list later when a task has no setting of its own. ApplySetting attaches a setting
 * stamped with the group index and order read from the task's client type. UpdateSetting saves a
 * setting after refusing to activate a task that is already active on another instance, and
 * RemoveSetting deactivates and saves. A static lock and a static per-type cache are shared by all
 * provider instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using OD = IxdeNia.Sys.ITCData.Data;
using ODGMapORMAttrs = IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using ODQConfigs = IxdeNia.Sys.ITCData.Data.Query.Configuration;
using ODExp = IxdeNia.Sys.ITCData.Data.Expression;
using ITCCC = IxdeNia.Sys.ITCData.Data.CIL;
using CRUDServices = Ox.CRUDServices;
using OxConnect = Ox.Sys.OxServices.Data;
using OxTypeUtils = IxdeNia.Sys.Utils;
using OxServices = Ox.Sys.OxServices;
using OxSecurity = Ox.Sys.OxSecurity;

namespace Ox.WinApplicationServices.Scheduling
{
	public abstract class AbstractSettingScheduleTaskProvider : Ox.Sys.OxObject, OxServices.Scheduling.IOxSettingScheduleTaskProvider, IxdeNia.Sys.Interfaces.IITCSyncClasse
	{
		#region consts

		#endregion

		#region static fields

		/// <summary>
		/// Because this lock is static, UpdateSetting and GetIndiceOrder serialize across all
		/// provider instances, not just within one.
		/// </summary>
		protected static object syncObject = new Object();

		/// <summary>
		/// Caches, for each scheduler-client type, the (Index, DefaultPosition) pair from its
		/// SQLFieldIndexSettingTaskGroupeAttribute, so the attribute lookup runs once per type.
		/// Only successful lookups are stored.
		/// </summary>
		protected static Hashtable _SchedulerTaskClientsIndex = Hashtable.Synchronized(new Hashtable());

		#endregion

		#region const fields

		/// <summary>
		/// This per-instance lock object is handed out through SyncRoot. The methods shown here
		/// lock syncObject instead.
		/// </summary>
		protected object syncRoot = new Object();

		#endregion

		#region fields

		protected OxServices.Scheduling.ISettingScheduleTask setting;
		/// <summary>
		/// Filled by RefreshSettings from the scheduler's registered tasks, and null until the
		/// first refresh.
		/// </summary>
		protected OxServices.Scheduling.IOxScheduleTask[] allTasks;
		protected string appId;
		/// <summary>
		/// Rebuilt by each RefreshSettings call and searched by task name in GetApplySetting.
		/// RefreshSettings returns this same list instance, so callers see it cleared on the next
		/// refresh.
		/// </summary>
		protected List<OxServices.Scheduling.ISettingScheduleTask> tasksAndSettings = new List<OxServices.Scheduling.ISettingScheduleTask>();

		#endregion

		#region construct / destruct

		protected AbstractSettingScheduleTaskProvider()
		{

		}
		#endregion
		#region interface properties

		public object SyncRoot
		{
			get { return syncRoot; }
		}

		public bool IsSynchronized
		{
			get { return true; }
		}

		public OxServices.Scheduling.IOxScheduleTask[] AllTasks
		{
			get { return allTasks; }
		}

		#endregion
		#region interface methods
		public OxServices.Scheduling.IOxSettingScheduleTask DefaultSetting()
		{
			return OxServices.Scheduling.OxRuntimeScheduler.DisabledTask();
		}
		/// <summary>
		/// Checks the current setting's provider, then replaces task.Setting with the one
		/// GetApplySetting prepares, which carries the group index, the order and the task name.
		/// </summary>
		public void ApplySetting(OxServices.Scheduling.IOxScheduleTask task)
		{
			CheckTypeSettingTask(task);
			OxServices.Scheduling.ISettingScheduleTask stask = this.GetApplySetting(task);
			task.Setting = (OxServices.Scheduling.IOxSettingScheduleTask)stask;
		}
		public Ox.Sys.OxServices.Contracts.IResult UpdateSetting(OxServices.Scheduling.IOxScheduleTask task)
		{
			// The static lock keeps the conflict check and the following insert or update
			// together, so two calls in this process cannot both pass the check for the same
			// TaskID.
			lock (syncObject)
			{
				// A task without a setting is left untouched and is still reported as a success.
				if (task.Setting != null)
				{
					CheckTypeSettingTask(task);
					// The probe copy carries only the key fields (account, this identity's
					// instance and task id), so the select below tests whether that row already
					// exists.
					SettingScheduleTask settingTask;
					settingTask = new SettingScheduleTask();
					settingTask.AccountsId = (task.Setting as SettingScheduleTask).AccountsId;
					settingTask.InstanceID = this.GetAccountsId().InstanceID;
					settingTask.TaskID = (task.Setting as SettingScheduleTask).TaskID;

					// Only an activation is checked, because a setting saved as inactive cannot
					// clash with others.
					if ((task.Setting as SettingScheduleTask).Active)
					{

						// Looks for headers with the same TaskID that are active on any other
						// InstanceID. The current instance is excluded, so re-saving its own
						// active row passes.
						using (ODExp.ITCDiffExpression diffInstanceId = new ODExp.ITCDiffExpression("InstanceID", this.GetAccountsId().InstanceID))
						{
							using (ODExp.ITCEqualExpression equalTaskId = new ODExp.ITCEqualExpression("TaskID", (task.Setting as SettingScheduleTask).TaskID))
							{
								using (ODExp.ITCEqualExpression equalActive = new ODExp.ITCEqualExpression("Active", true))
								{
									using (ODExp.ITCAndJunction and = new ODExp.ITCAndJunction())
									{
										and.Add(diffInstanceId);
										and.Add(equalTaskId);
										and.Add(equalActive);
										var elements = this.SelectHeader(this.GetAccountsId(), and);
										if (elements.Count > 0)
										{
											// Joins the other instances' ids with commas; for
											// example, instances 3 and 7 give "3, 7" for the error
											// message.
											string existingAccounts = null;
											foreach (OxServices.Scheduling.ISettingScheduleTaskHeader element in elements)
											{
												if (!OxTypeUtils.STRUtils.IsNullOrEmptyOrWhiteSpace(existingAccounts))
													existingAccounts += ", ";
												existingAccounts += element.InstanceID.ToString();
											}
											// The refusal names the task by its label, or by its
											// name when the label is empty.
											if (!OxTypeUtils.STRUtils.IsNullOrEmptyOrWhiteSpace(existingAccounts))
												return OxServices.Helpers.ResultServiceHelper.FormatNewError(OxTypeUtils.STRUtils.Format(Resources.SR.TaskAlreadyScheduled, !OxTypeUtils.STRUtils.IsNullOrEmptyOrWhiteSpace(task.Libelle) ? task.Libelle : task.Name, existingAccounts));
										}
									}
								}
							}
						}
					}

					// A positive result from Select means the row exists and is updated; otherwise
					// the setting is inserted as a new row.
					using (OD.Query.ITCOMQuery<SettingScheduleTask> query = new OD.Query.ITCOMQuery<SettingScheduleTask>())
					{
						if (query.Select(settingTask) > 0)
						{
							query.Update(task.Setting as SettingScheduleTask);
						}
						else
						{
							query.Insert(task.Setting as SettingScheduleTask);
						}
					}
				}
			}
			return OxServices.Helpers.ResultServiceHelper.FormatNewResultOK();
		}

		/// <summary>
		/// ApplySetting runs first so that the saved row carries the resolved setting. Because
		/// Active is then false, UpdateSetting skips the conflict check and goes straight to the
		/// update or insert.
		/// </summary>
		public void RemoveSetting(OxServices.Scheduling.IOxScheduleTask task)
		{
			ApplySetting(task);
			task.Setting.Active = false;
			UpdateSetting(task);
		}

		/// <summary>
		/// Rebuilds tasksAndSettings from scratch. For each registered task it reuses the stored
		/// row that matches this AppId, task name and instance, or builds an inactive default. It
		/// attaches that setting to the task and sorts the list at the end.
		/// </summary>
		public virtual List<OxServices.Scheduling.ISettingScheduleTask> RefreshSettings()
		{
			tasksAndSettings.Clear();
			allTasks = OxServices.Scheduling.OxRuntimeScheduler.GetRegisterTasks();
			List<OxServices.Scheduling.IOxScheduleTask> lStaticTasks = new List<OxServices.Scheduling.IOxScheduleTask>(allTasks);
			OxSecurity.IWSIdentity identity = this.GetAccountsId();

			foreach (OxServices.Scheduling.IOxScheduleTask staticTask in lStaticTasks)
			{
				SettingScheduleTask settingTask = null;
				using (ODExp.ITCEqualExpression equalappId = new ODExp.ITCEqualExpression("AppId", appId))
				{
					using (ODExp.ITCEqualExpression equalTaskName = new ODExp.ITCEqualExpression("taskName", staticTask.Name))
					{
						using (ODExp.ITCEqualExpression equalInstanceId = new ODExp.ITCEqualExpression("InstanceID", identity.InstanceID))
						{
							ODExp.ITCAndJunction and = new ODExp.ITCAndJunction(equalappId, equalTaskName, equalInstanceId);
							var settingNotForced = this.Select(identity, and);
							if (settingNotForced.Count > 0)
							{
								// When several rows match, only the first one is used.
								settingTask = settingNotForced[0] as SettingScheduleTask;
							}
							else
							{
								// The default is inactive, of INTERVAL type, with an interval of
								// 30 * 60 = 1800. It is not written to the database here; it is
								// only attached to the task.
								settingTask = new SettingScheduleTask
								{
									FromTimeSpan = OxTypeUtils.DateUtils.MinDateTime(DateTime.Now).TimeOfDay,
									ToTimeSpan = OxTypeUtils.DateUtils.MaxDateTime(DateTime.Now).TimeOfDay,
									ScheduleTaskType = OxServices.Scheduling.ScheduleType.INTERVAL,
									Interval = 30 * 60,
									Active = false,
									AccountsId = this.GetAccountsId().AccountId,
									TaskName = staticTask.Name,
									AppId = appId
								};
								CheckTypeSettingTask(staticTask);

								var indiceOrder = GetIndiceOrder(staticTask.TypeOfSchedulerClient);
								settingTask.Priority = indiceOrder.Value;
								// TaskID packs the priority above the last six digits and the
								// AppId hash remainder below them; for example, priority 2 and
								// remainder 4321 give 2004321. The remainder can be negative, so
								// priority 2 with -4321 gives 1995679.
								settingTask.TaskID = settingTask.Priority * 1000000 + settingTask.AppId.GetHashCode() % 10000;
								settingTask.InstanceID = identity.InstanceID;
								//calculate a new key => Priority + AppId
								bool calcul = true;
								// Probes upward from the computed id, incrementing until no stored
								// setting has that TaskID, so the key stays unique even when two
								// hashes collide.
								while (calcul)
								{
									using (ODExp.ITCEqualExpression equaltaskId = new ODExp.ITCEqualExpression("TaskID", settingTask.TaskID))
									{
										settingNotForced = this.Select(identity, equaltaskId);
										if (settingNotForced.Count > 0)
											settingTask.TaskID++;
										else
											calcul = false;
									}
								}
							}
						}
					}
				}

				staticTask.Setting = settingTask;
				var isetting = (OxServices.Scheduling.ISettingScheduleTask)settingTask;
				tasksAndSettings.Add(isetting);
			}
			// Orders the result by Order ascending through SortSetting before returning the shared
			// list.
			tasksAndSettings.Sort(SortSetting);
			return tasksAndSettings;
		}

		#endregion

		#region IDisposable Membres

		#region events


		#endregion

		/// <summary>
		/// Returns the pair (Key = attribute Index, Value = DefaultPosition) for the client type,
		/// reading the first SQLFieldIndexSettingTaskGroupeAttribute, inherited ones included, and
		/// caching the pair. A type without the attribute throws MandatoryIndiceFieldException on
		/// every call, since failures are not cached.
		/// </summary>
		protected static KeyValuePair<int, int> GetIndiceOrder(Type typeOfTaskClient)
		{
			lock (syncObject)
			{
				if (!_SchedulerTaskClientsIndex.ContainsKey(typeOfTaskClient))
				{
					var attrIndice = OxTypeUtils.StandardAttributeUtils.GetCustomAttributes<SQLFieldIndexSettingTaskGroupeAttribute, Type>(typeOfTaskClient, true);
					if (OxTypeUtils.CollectionUtils.IsElementArray(attrIndice))
					{
						var item = new KeyValuePair<int, int>(attrIndice[0].Index, attrIndice[0].DefaultPosition);
						_SchedulerTaskClientsIndex.Add(typeOfTaskClient, item);
						return item;
					}
					throw new MandatoryIndiceFieldException(typeOfTaskClient.FullName);
				}
				return (KeyValuePair<int, int>)_SchedulerTaskClientsIndex[typeOfTaskClient];
			}
		}
		/// <summary>
		/// Does nothing when the task has no setting. Otherwise it throws unless ClassUtils.ClassIs
		/// accepts this provider's runtime type against the provider type the task declares.
		/// </summary>
		protected void CheckTypeSettingTask(OxServices.Scheduling.IOxScheduleTask task)
		{
			if (task.Setting != null)
			{
				if (!OxTypeUtils.ClassUtils.ClassIs(this.GetType(), task.SettingScheduleTaskProviderType))
				{
					throw new Ox.Sys.ModelException.OxInvalidCastException("task.Setting(" + task.Setting.GetType().FullName + ") not " + this.GetType().FullName);
				}
			}
		}

		/// <summary>
		/// Supplies the identity whose AccountId and InstanceID scope the queries and the new
		/// settings in this class.
		/// </summary>
		protected abstract Ox.Sys.OxSecurity.IWSIdentity GetAccountsId();

		#endregion
		#region protected or internal virtual methods

		/// <summary>
		/// With no setting on the task, this takes a clone of the tasksAndSettings entry whose
		/// TaskName equals the task name; the last match wins because the loop does not stop. An
		/// existing setting is used as it is, not cloned, so the stamping below changes
		/// task.Setting itself. Either way, Indice, Order and TaskName are overwritten from the
		/// client type and the task.
		/// </summary>
		protected virtual OxServices.Scheduling.ISettingScheduleTask GetApplySetting(OxServices.Scheduling.IOxScheduleTask task)
		{
			SettingScheduleTask settingTask = null;
			if (task.Setting == null)
				foreach (SettingScheduleTask taskAndSetting in tasksAndSettings)
				{
					if (taskAndSetting.TaskName == task.Name)
					{
						settingTask = (SettingScheduleTask)taskAndSetting.Clone();
					}
				}
			else
				settingTask = (SettingScheduleTask)task.Setting;
			var indiceOrder = GetIndiceOrder(task.TypeOfSchedulerClient);
			settingTask.Indice = indiceOrder.Key;
			settingTask.Order = indiceOrder.Value;
			settingTask.TaskName = task.Name;
			return settingTask;
		}

		/// <summary>
		/// Compares by Order ascending. List.Sort with this comparison is not stable, so settings
		/// with equal orders may appear in any relative order.
		/// </summary>
		protected virtual int SortSetting(OxServices.Scheduling.ISettingScheduleTask x, OxServices.Scheduling.ISettingScheduleTask y)
		{
			return x.Order.CompareTo(y.Order);
		}

		#endregion


		#region datacil

		/// <summary>
		/// Gets a value indicating whether this instance is reusable.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is reusable; otherwise, <c>false</c>.
		/// </value>
		public bool IsReusable
		{
			get { return true; }
		}

		private OxServices.Scheduling.ISettingScheduleTask NewInstanceDataCILHandler(ITCCC.Utils.NewInstanceDataCILArgs args)
		{
			return new SettingScheduleTask();
		}

		/// <summary>
		/// Factory callback that gives the list a SettingScheduleTask bound to the sender's
		/// identity, which it reads by casting the sender to IAgregatIdentity.
		/// </summary>
		private OxServices.Scheduling.ISettingScheduleTask NewInstanceDataCILHandler(object sender, ITCCC.Utils.NewInstanceDataCILArgs args)
		{
			CRUDServices.Contracts.IAgregatIdentity relation = sender as CRUDServices.Contracts.IAgregatIdentity;
			return new SettingScheduleTask(relation.Identity);
		}

		/// <summary>
		/// With no criteria, this loads every setting the list returns for the identity. The
		/// predicate overload below narrows the select by a criterion.
		/// </summary>
		private IList<OxServices.Scheduling.ISettingScheduleTask> Select(OxSecurity.IWSIdentity identity)
		{
			using (CRUDServices.MiroVanList<SettingScheduleTask, OxServices.Scheduling.ISettingScheduleTask> list = new CRUDServices.MiroVanList<SettingScheduleTask, OxServices.Scheduling.ISettingScheduleTask>(identity))
			{
				list.NewInstanceCallBack = this.NewInstanceDataCILHandler;
				list.Select();
				return list.FluxToList();
			}
		}

		protected IList<OxServices.Scheduling.ISettingScheduleTask> Select(OxSecurity.IWSIdentity identity, OD.Expression.Interfaces.IITCCritere predicate)
		{
			using (CRUDServices.MiroVanList<SettingScheduleTask, OxServices.Scheduling.ISettingScheduleTask> list = new CRUDServices.MiroVanList<SettingScheduleTask, OxServices.Scheduling.ISettingScheduleTask>(identity))
			{
				list.NewInstanceCallBack = this.NewInstanceDataCILHandler;
				list.SelectByCritere(predicate);
				return list.FluxToList();
			}
		}

		private OxServices.Scheduling.ISettingScheduleTaskHeader NewInstanceDataCILHandlerSettingScheduleTaskHeader(object sender, ITCCC.Utils.NewInstanceDataCILArgs args)
		{
			CRUDServices.Contracts.IAgregatIdentity relation = sender as CRUDServices.Contracts.IAgregatIdentity;
			return new SettingScheduleTaskHeader(relation.Identity);
		}

		/// <summary>
		/// Returns header objects rather than full settings. UpdateSetting reads only their
		/// InstanceID.
		/// </summary>
		protected IList<OxServices.Scheduling.ISettingScheduleTaskHeader> SelectHeader(OxSecurity.IWSIdentity identity, OD.Expression.Interfaces.IITCCritere predicate)
		{
			using (CRUDServices.MiroVanList<SettingScheduleTaskHeader, OxServices.Scheduling.ISettingScheduleTaskHeader> list = new CRUDServices.MiroVanList<SettingScheduleTaskHeader, OxServices.Scheduling.ISettingScheduleTaskHeader>(identity))
			{
				list.NewInstanceCallBack = this.NewInstanceDataCILHandlerSettingScheduleTaskHeader;
				list.SelectByCritere(predicate);
				return list.FluxToList();
			}
		}
		#endregion
	}
}
