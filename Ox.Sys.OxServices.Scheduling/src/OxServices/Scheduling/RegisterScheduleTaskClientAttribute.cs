/*
 * Assembly-level, repeatable attribute that names a scheduler client type to register. It can also
 * carry a display name, a setting provider type, and an opt-in that lets the client exclude
 * itself. Each constructor checks the client type against
 * OxRuntimeScheduler.SchedulerClientContrat, and the setter checks the setting provider against
 * SettingScheduleTaskProviderContrat; either mismatch throws OxInvalidCastException.
 * OxRegistryProviderAssembly reads these attributes to build its task list.
 */
using System;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Scheduling
{
	/// <summary>
	/// 
	/// Register task to scheduler
	/// 
	/// 
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true, Inherited = true)]
	public sealed class RegisterScheduleTaskClientAttribute : OxBaseAttribute
	{
		private Type scheduleTaskClientType = null;
		private Type settingScheduleTaskProviderType = null;
		private String name = null;
		private Boolean _taskCouldBeExcludedFromRegisteredTaskList = false;

		/// <summary>
		/// 
		/// Get the task name or type name (default value)
		/// 
		/// 
		/// </summary>		
		public String Name {
			// Falls back to the client type's short name when no name is set or it is empty: an
			// unset name on a client type Jobs.NightlyJob yields NightlyJob.
			get {
				if (STRUtils.IsNullOrEmpty(name))
					return scheduleTaskClientType.Name;
				return name;
			}
			set { name = value; }			
		}


		public Type SettingScheduleTaskProviderType {
			get {
				return settingScheduleTaskProviderType;
			}
			// Null is accepted, and OxRegistryProviderAssembly then uses the scheduler provider's
			// default setting provider type. Attribute properties are assigned when the attribute
			// is instantiated through reflection, so a failing check surfaces when the attributes
			// are read.
			set {
				settingScheduleTaskProviderType = value;
				if (settingScheduleTaskProviderType != null) {
					if (!ClassUtils.CheckInterface(settingScheduleTaskProviderType, OxRuntimeScheduler.SettingScheduleTaskProviderContrat, false)) {
						throw new OxInvalidCastException(settingScheduleTaskProviderType.FullName + " not implemented " + OxRuntimeScheduler.SettingScheduleTaskProviderContrat.FullName);
					}
				}
			}
		}

		/// <summary>
		/// Set only through the constructor taking a Type and a Boolean; when true,
		/// OxRegistryProviderAssembly creates an instance of the client to ask whether it is
		/// excluded.
		/// </summary>
		public Boolean TaskCouldBeExcludedFromRegisteredTaskList {
			get { return this._taskCouldBeExcludedFromRegisteredTaskList; }
		}

		public Type ScheduleTaskClientType {
			get { return scheduleTaskClientType; }
		}

		/// <summary>
		///   Constructeur d'initialisation
		///
		/// </summary>
		public RegisterScheduleTaskClientAttribute(String fullNameType) {
			// Resolves the client type from its name with TypeUtils.GetType; blank names and names
			// that do not resolve throw OxArgumentException before the contract check.
			if (STRUtils.IsNullOrWhiteSpace(fullNameType))
				throw new OxArgumentException("fullNameType not defined");
			Type pType = TypeUtils.GetType(fullNameType, false, true);
			if (pType == null)
				throw new OxArgumentException("not found :" + fullNameType);
			scheduleTaskClientType = pType;
			if (!ClassUtils.CheckInterface(scheduleTaskClientType, OxRuntimeScheduler.SchedulerClientContrat, false)) {
				throw new OxInvalidCastException(scheduleTaskClientType.FullName + " not implemented " + OxRuntimeScheduler.SchedulerClientContrat.FullName);
			}
			this._taskCouldBeExcludedFromRegisteredTaskList = false;
		}

		public RegisterScheduleTaskClientAttribute(Type scheduleTaskClientType) {
			if (scheduleTaskClientType == null)
				throw new OxArgumentNullException("scheduleTaskClientType");
			this.scheduleTaskClientType = scheduleTaskClientType;
			if (!ClassUtils.CheckInterface(scheduleTaskClientType, OxRuntimeScheduler.SchedulerClientContrat, false)) {
				throw new OxInvalidCastException(scheduleTaskClientType.FullName + " not implemented " + OxRuntimeScheduler.SchedulerClientContrat.FullName);
			}
			this._taskCouldBeExcludedFromRegisteredTaskList = false;
		}

		public RegisterScheduleTaskClientAttribute(Type scheduleTaskClientType, Boolean taskCouldBeExcludedFromRegisteredTaskList) {
			if (scheduleTaskClientType == null)
				throw new OxArgumentNullException("scheduleTaskClientType");
			this.scheduleTaskClientType = scheduleTaskClientType;
			if (!ClassUtils.CheckInterface(scheduleTaskClientType, OxRuntimeScheduler.SchedulerClientContrat, false)) {
				throw new OxInvalidCastException(scheduleTaskClientType.FullName + " not implemented " + OxRuntimeScheduler.SchedulerClientContrat.FullName);
			}
			this._taskCouldBeExcludedFromRegisteredTaskList = taskCouldBeExcludedFromRegisteredTaskList;
		}

	}
}
