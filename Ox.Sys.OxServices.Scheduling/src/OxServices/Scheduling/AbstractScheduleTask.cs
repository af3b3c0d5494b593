/*
 * Base for schedule tasks whose equality, ordering, hash code and text are all delegated to an
 * Identity object supplied by the subclass. It holds an Enabled flag that defaults to true and a
 * NextStart time that can only be set to a moment after the current local time. The CompareTo
 * overloads route tasks and identities to Identity.CompareTo and reject null or foreign types.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using System;
    using Ox.Sys.OxServices.Contracts;
  

    using IxdeNia.Sys.ITCData.Data.CIL;
    using IxdeNia.Sys.Interfaces;
    using Ox.Sys.ModelException;


    [Serializable]
    [System.Diagnostics.DebuggerDisplay("TableName = {Libelle}, Name={Name}, TypeOfSchedulerClient= {TypeOfSchedulerClient.FullName},Enabled ={Enabled}, NextStart={NextStart}")]
    public abstract class AbstractScheduleTask : OxObject, IOxScheduleTask
    {
        public abstract IOxSchedulerClient NewClient();

        public abstract bool IsBusy { get; }

        public abstract bool DisposeAsking { get; }

        private bool enabled = true;
        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value;}
        }

        private DateTime nextStart;
        
        public virtual DateTime NextStart
        {
            get { return nextStart; }
            set 
            {
                // The value is compared with local DateTime.Now, and a time equal to now is
                // rejected as well as past times.
                if (value.CompareTo(DateTime.Now) <= 0) { throw new OxTechnicalException("NextStart Time should be in future"); }
                nextStart = value;
            }
        }

        public abstract IOxSettingScheduleTask Setting { get; set; }

        public abstract string Libelle { get; }

        public abstract Type SettingScheduleTaskProviderType { get; }

        public abstract string Name { get; }

        public abstract Type TypeOfSchedulerClient { get; }

        public abstract int ThreadId { get; }

        public abstract IOxIdentityScheduleTask Identity { get; }

        #region IOxIdentityScheduleTask
        public int CompareTo(IOxIdentityScheduleTask other)
        {
            return this.Identity.CompareTo(other);
        }


        /// <summary>
        /// Null throws OxArgumentNullException. An identity is compared directly, a schedule task
        /// by its Identity, and any other type throws OxInvalidCastException naming the type and
        /// the schedule task contract.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null)
            {
                throw new OxArgumentNullException("obj");
            }
            if (obj is IOxIdentityScheduleTask)
            {
                return CompareTo((IOxIdentityScheduleTask)obj);
            }

            if (obj is IOxScheduleTask)
            {
                return CompareTo(((IOxScheduleTask)obj).Identity);
            }

            throw new OxInvalidCastException(obj.GetType().FullName + " Is not " + OxRuntimeScheduler.ScheduleTaskContrat.FullName);
        }

        /// <summary>
        /// Equals, GetHashCode and ToString are sealed and all go through Identity, so subclasses
        /// cannot make equality and hashing disagree.
        /// </summary>
        public sealed override bool Equals(object obj)
        {
            return this.Identity.Equals(obj);
        }

        public sealed override int GetHashCode()
        { 
            return this.Identity.GetHashCode(); 
        }

        public sealed override string ToString()
        { 
            return this.Identity.ToString(); 
        }
        #endregion

        #region IOxScheduleTask

        /// <summary>
        /// A null other throws NullReferenceException when its Identity is read.
        /// </summary>
        public int CompareTo(IOxScheduleTask other)
        {
            return CompareTo(other.Identity);
        }

        /// <summary>
        /// The task itself, not its Identity, is given to Identity.Equals; the identity class in
        /// this namespace accepts schedule tasks and matches them by Name.
        /// </summary>
        public bool Equals(IOxScheduleTask other)
        {
            return this.Identity.Equals(other);
        }

        #endregion 

        #region IOxIdentityScheduleTask

        public bool Equals(IOxIdentityScheduleTask other)
        {
            return this.Identity.Equals(other);
        }

        #endregion
    }



}
