/*
 * Collects the scheduled tasks declared on one assembly through
 * RegisterScheduleTaskClientAttribute; by default that is the entry assembly. GetRegisterTasks
 * checks each attribute and lets opted-in clients exclude themselves through a short-lived
 * instance. It wraps the remaining entries in DefaultScheduleTask, using the attribute's setting
 * provider type or else the scheduler provider's default.
 */
using System.Collections.Generic;
using System.Reflection;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;


namespace Ox.Sys.OxServices.Scheduling {
	public class OxRegistryProviderAssembly : OxObject, IOxRegistryProvider {
		IOxSchedulerProvider schedulerProvider = null;
		Assembly assemblyRef = null;

		/// <summary>
		/// Last step of GetRegisterTasks; an override decides the array that is actually returned.
		/// </summary>
		protected virtual IOxScheduleTask[] RegisterTasksToArray(List<IOxScheduleTask> tasks) {
			return tasks.ToArray();
		}

		public OxRegistryProviderAssembly(IOxSchedulerProvider schedulerProvider, Assembly assemblyRef) {
			if (assemblyRef == null)
				throw new OxArgumentNullException("assemblyRef");
			if (schedulerProvider == null)
				throw new OxArgumentNullException("schedulerProvider");
			this.schedulerProvider = schedulerProvider;
			this.assemblyRef = assemblyRef;
		}

		/// <summary>
		/// Uses the entry assembly as AssemblyUtils reports it; the main constructor throws if that
		/// is null.
		/// </summary>
		public OxRegistryProviderAssembly(IOxSchedulerProvider schedulerProvider)
			: this(schedulerProvider, AssemblyUtils.GetEntryAssembly()) {
		}

		public virtual Assembly AssemblyRef {
			get { return assemblyRef; }
		}

		public IOxSchedulerProvider SchedulerProvider {
			get { return schedulerProvider; }
		}

		public IOxScheduleTask[] GetRegisterTasks() {
			RegisterScheduleTaskClientAttribute[] attrTasks = StandardAttributeUtils.GetCustomAttributes<RegisterScheduleTaskClientAttribute, Assembly>(this.AssemblyRef);
			if (CollectionUtils.IsElementArray(attrTasks)) {
				bool excluded = false;
				IOxSchedulerClient client = null;
				List<IOxScheduleTask> tasks = new List<IOxScheduleTask>(attrTasks.Length);
				foreach (RegisterScheduleTaskClientAttribute atTask in attrTasks) {
					excluded = false;
					try {
						// The client is instantiated only for attributes that opted in; other
						// entries are kept without creating anything.
						if (atTask.TaskCouldBeExcludedFromRegisteredTaskList && atTask.ScheduleTaskClientType != null) {
							client = (IOxSchedulerClient)ClassUtils.NewInstance(atTask.ScheduleTaskClientType);
							if (client != null) {
								excluded = client.IsExcludedFromRegisteredTasks;
							}
						}
					} finally {
						// Releases the probe client even if construction or the exclusion query
						// throws; the exception still leaves the method, ending the whole listing.
						ClassUtils.FreeAndNull<IOxSchedulerClient>(ref client);
					}
					if (!excluded) {
						if (atTask.SettingScheduleTaskProviderType != null) {
							tasks.Add(new DefaultScheduleTask(atTask.ScheduleTaskClientType, atTask.Name, atTask.SettingScheduleTaskProviderType));
						} else {
							tasks.Add(new DefaultScheduleTask(atTask.ScheduleTaskClientType, atTask.Name, this.schedulerProvider.DefaultSettingScheduleTaskProviderType));
						}
					}
				}
				return this.RegisterTasksToArray(tasks);
			}
			// An assembly with no such attribute yields an empty array, not null.
			return CollectionUtils.EmptyArray<IOxScheduleTask>();
		}

		#region IOxSyncCollectionElement Membres
		private object syncRoot = new object();

		public object SyncRoot {
			get {
				return this.syncRoot;
			}
		}

		public bool IsSynchronized {
			get { return false; }
		}

		#endregion
	}
}
