/*
 * Assembly-level attribute, allowed once per assembly, that configures the scheduler with an
 * enabled flag, a thread limit and the provider types to use. The setters validate each value as
 * it is assigned, so a bad named argument throws when reflection constructs the attribute. The
 * factory type starts as the shared default, while the setting provider type starts null.
 */
using System;

using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using IxdeNia.Sys;

namespace Ox.Sys.OxServices.Scheduling
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = true)]
    public sealed class SettingSchedulerTasksAttribute : OxBaseAttribute
    {
        private bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
        /// <summary>
        /// Starts at 0, which the setter would reject, and stays 0 unless the property is set.
        /// </summary>
        private int maxThread;
        public int MaxThread
        {
            get { return maxThread; }
            // Rejects 0 and negative values, so any value that is set is 1 or more; for example,
            // MaxThread = 0 throws.
            set { if (value <= 0) throw new OxIndexOutOfRangeException("MaxThread >= 1"); maxThread = value; }
        }
        private System.Type factoryRegistryProviderType = SettingSchedulerTasksAttribute.DefaultFactoryRegistryProvider;
        public System.Type FactoryRegistryProviderType
        {
            get { return factoryRegistryProviderType; }
            set
            {
                // Null is refused here, unlike DefaultSettingScheduleTaskProviderType, which
                // accepts it.
                if (value == null) throw new OxArgumentNullException("FactoryRegistryProviderType");
                factoryRegistryProviderType = value;
                if (!ClassUtils.CheckInterface(factoryRegistryProviderType, OxRuntimeScheduler.FactoryRegistryProviderContract, false))
                    throw new OxInvalidCastException(factoryRegistryProviderType.FullName + " not implemented " + OxRuntimeScheduler.FactoryRegistryProviderContract.FullName);
            }
        }
        /// <summary>
        /// Shared by all instances, read-only from outside, and used as the initial factory type.
        /// </summary>
        private static System.Type defaultFactoryRegistryProvider = typeof(OxDefaultFactoryRegistryProvider);
        public static System.Type DefaultFactoryRegistryProvider
        {
            get { return SettingSchedulerTasksAttribute.defaultFactoryRegistryProvider; }
        }

        private System.Type defaultSettingScheduleTaskProviderType = null;
        public System.Type DefaultSettingScheduleTaskProviderType
        {
            get { return defaultSettingScheduleTaskProviderType; }
            set
            {
                defaultSettingScheduleTaskProviderType = value;
                // Null skips the interface check, so the type can be cleared; any other type must
                // pass CheckInterface against SettingScheduleTaskProviderContrat, or the setter
                // throws.
                if ((defaultSettingScheduleTaskProviderType != null) && (!ClassUtils.CheckInterface(defaultSettingScheduleTaskProviderType, OxRuntimeScheduler.SettingScheduleTaskProviderContrat, false)))
                    throw new OxInvalidCastException(defaultSettingScheduleTaskProviderType.FullName + " not implemented " + OxRuntimeScheduler.SettingScheduleTaskProviderContrat.FullName);
            }
        }
        
        public SettingSchedulerTasksAttribute() { }
    }
}
