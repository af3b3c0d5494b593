/*
 * Class-level attribute naming the type that supplies task labels. The constructor rejects null
 * and any type that does not implement OxRuntimeScheduler.LibelleSchedulerTaskProviderContrat. A
 * bad type therefore fails when the attribute is instantiated through reflection, not when the
 * class is compiled.
 */
using System;

using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Scheduling
{
    /// <summary>
    /// At most one per class, and subclasses do not inherit it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class LibelleSchedulerTaskProviderAttribute : Ox.Sys.OxBaseAttribute
    {
        private Type _TypeSchedulerTaskProvider;

        public Type TypeSchedulerTaskProvider
        {
            get { return this._TypeSchedulerTaskProvider; }
        }
        public LibelleSchedulerTaskProviderAttribute(Type typeSchedulerTaskProvider) : base()
        {
            if (typeSchedulerTaskProvider == null)
            {
                throw new ModelException.OxArgumentNullException("typeSchedulerTaskProvider");
            }
            if (!ClassUtils.CheckInterface(typeSchedulerTaskProvider, OxRuntimeScheduler.LibelleSchedulerTaskProviderContrat, false))
            {
                throw new ModelException.OxInvalidCastException("typeSchedulerTaskProvider");
            }
            //--------------------------------
            //--------------------------------
            _TypeSchedulerTaskProvider = typeSchedulerTaskProvider;
        }
    }
}
