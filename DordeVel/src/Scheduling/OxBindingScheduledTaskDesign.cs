/*
 * Builds one editable wrapper per task returned by OxRuntimeScheduler.ScheduleTasks and shows the
 * wrappers through a WinForms BindingSource as a read-only list. ISupportInitialize sets the
 * order: BeginInit detaches the scheduler handlers, and EndInit builds the list and then
 * subscribes to AsyncStarted and AsyncCompleted. Each of those notifications finds the wrapper by
 * task identity, resets that row in the bound source and raises RefreshItem. Assigning Source
 * detaches the old BindingSource and binds the new one, and disposing the component unsubscribes
 * from the scheduler. List rebinds and row resets share one lock on the class type, and design
 * mode skips all scheduler and binding work.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;


using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCCollection;

using Ox.Sys.OxServices.Scheduling;
using Ox.Sys.ModelException;

namespace DordeVel.Scheduling {
    [ToolboxItem(true)]
    public sealed class OxBindingScheduledTaskDesign : ITCComponent, ISupportInitialize {

        /// <summary>
        /// The BindingSource being fed. It is set back to null when that source is disposed, and
        /// callers check it for null before binding work.
        /// </summary>
        private BindingSource source;
        /// <summary>
        /// Set by EndInit and cleared by BeginInit, so a second EndInit without a BeginInit in
        /// between throws.
        /// </summary>
        private bool isInit;

        /// <summary>
        /// Null until EndInit runs InitList, and replaced as a whole on each InitList call.
        /// </summary>
        private ITCList<OxScheduledTaskDesign> list;


        /// <summary>
        /// Raised with EventArgs.Empty after every scheduler start or completion notification,
        /// whether or not a matching row was found.
        /// </summary>
        public event EventHandler RefreshItem;


        /// <summary>
        /// Hooks its own Disposed event so the scheduler handlers are removed when the component is
        /// disposed.
        /// </summary>
        public OxBindingScheduledTaskDesign(IContainer container)
            : base(container) {
            this.Disposed += new EventHandler(OxBindingScheduledTaskDesign_Disposed);
        }

        private void OxBindingScheduledTaskDesign_Disposed(object sender, EventArgs e) {
            Watcher(false);
        }

        public OxBindingScheduledTaskDesign()
            : this(null) {

        }

        /// <summary>
        /// Re-reads the current wrappers into the source without replacing DataSource. It does not
        /// query the scheduler again; only InitList rebuilds the wrappers.
        /// </summary>
        public void RefreshBinding() {
            if (source == null || DesignMode) {
                return;
            }
            _RefreshBinding(false);
        }


        #region Event Sender

        /// <summary>
        /// Finds the wrapper by args.Identity and calls ResetItem on its index, so bound controls
        /// re-read that row, including IsBusy and IsBusyImg. Any exception is swallowed, so a
        /// failure here never reaches the code raising the scheduler event.
        /// </summary>
        private void _RefreshItem(IOxTaskHandlerArgs args) {
            try {

                // This lock is shared with _RefreshBinding, so a row reset cannot interleave with
                // a rebind. It is process-wide across all instances.
                lock (typeof(OxBindingScheduledTaskDesign)) {
                    OxScheduledTaskDesign item = list.Find(args.Identity);
                    if (item != null) {
                        this.source.ResetItem(source.IndexOf(item));
                        // _RefreshBinding leaves RaiseListChangedEvents off, so notifications come
                        // back on only at the first matching task event.
                        this.source.RaiseListChangedEvents = true;
                    }
                }
                // Raised outside the lock, so subscribers do not run while it is held.
                if (RefreshItem != null) {
                    RefreshItem(this, EventArgs.Empty);
                }
            } catch {
            }
        }

        /// <summary>
        /// Turns off list-change notifications and suspends binding. With setSource true it signals
        /// a schema change and installs a fresh ITCReadOnlyList over list; with false it only
        /// signals a value reset. Exceptions are ignored.
        /// </summary>
        private void _RefreshBinding(bool setSource) {
            if (DesignMode) {
                return;
            }
            try {
                lock (typeof(OxBindingScheduledTaskDesign)) {
                    source.RaiseListChangedEvents = false;
                    source.SuspendBinding();
                    if (setSource) {
                        source.ResetBindings(true);
                        source.DataSource = new ITCReadOnlyList(list);
                    } else {
                        source.ResetBindings(false);
                    }
                    source.ResumeBinding();
                }

            } catch {

            }
        }

        /// <summary>
        /// Takes a snapshot of the scheduler's tasks, in their order, and wraps each one after
        /// freeing the previous list. If no source is set yet, the list is built but not bound;
        /// assigning Source later binds it.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void InitList() {
            if (DesignMode) {
                return;
            }
            
            IOxScheduleTask[] listTask = OxRuntimeScheduler.ScheduleTasks;

            ClassUtils.FreeAndNull(ref list);
            list = new ITCList<OxScheduledTaskDesign>(listTask.Length);
            foreach (var t in listTask) {
                list.Add(new OxScheduledTaskDesign(t));
            }

            if (source == null) return;
            source.DataSource = new ITCReadOnlyList(list);
            _RefreshBinding(true);
        }

        /// <summary>
        /// Adds or removes both scheduler handlers. Removal with a new delegate works because
        /// delegates to the same instance method compare equal.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void Watcher(bool enable) {
            if (DesignMode) {
                return;
            }

            if (enable) {
                OxRuntimeScheduler.SchedulerProviderEvents.AsyncCompleted += new OxTaskHandler(SchedulerProviderEvents_AsyncCompleted);
                OxRuntimeScheduler.SchedulerProviderEvents.AsyncStarted   += new OxTaskHandler(SchedulerProviderEvents_AsyncStarted);
            } else {
                OxRuntimeScheduler.SchedulerProviderEvents.AsyncCompleted -= new OxTaskHandler(SchedulerProviderEvents_AsyncCompleted);
                OxRuntimeScheduler.SchedulerProviderEvents.AsyncStarted -= new OxTaskHandler(SchedulerProviderEvents_AsyncStarted);
            }
        }


        /// <summary>
        /// Started and completed both refresh the row, so the busy state shown flips on each
        /// transition.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void SchedulerProviderEvents_AsyncStarted(object sender, IOxTaskHandlerArgs args) {
            if (source == null) return;
            _RefreshItem(args);
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        private void SchedulerProviderEvents_AsyncCompleted(object sender, IOxTaskHandlerArgs args) {
            if (source == null) return;
            _RefreshItem(args);
        }
        #endregion

        /// <summary>
        /// The setter first tears down a different, non-null previous source: it unhooks Disposed
        /// and, outside design mode, empties that source's DataSource. It then hooks the new source
        /// and binds it. Assigning the same instance skips the teardown but still rebinds.
        /// </summary>
        [Browsable(true)]
        [Bindable(false)]
        [Localizable(false)]
        public BindingSource Source {
            get {
                return source;
            }
            set {
                if (!object.ReferenceEquals(source,value) && source != null) {
                    source.Disposed -= new EventHandler(source_Disposed);
                    if (!DesignMode) {
                        source.SuspendBinding();
                        source.ResetBindings(true);
                        source.DataSource = null;
                    }
                }

                source = value;
                if (source != null) {
                    source.Disposed += new EventHandler(source_Disposed);
                    _RefreshBinding(true);
                }
            }
        }

        /// <summary>
        /// Dropping the reference makes later scheduler events and RefreshBinding return early.
        /// </summary>
        private void source_Disposed(object sender, EventArgs e) {
            source = null;
        }




        /// <summary>
        /// Detaching here lets EndInit attach the handlers again without adding them twice.
        /// </summary>
        void ISupportInitialize.BeginInit() {
            isInit = false;
            Watcher(false);
        }

        /// <summary>
        /// Throws OxTechnicalException on a repeated call. The list is built before subscribing, so
        /// no event is handled before the wrappers exist.
        /// </summary>
        void ISupportInitialize.EndInit() {
            if (isInit) {
                throw new OxTechnicalException("Already EndInit");
            }
            isInit = true;
            InitList();

            Watcher(true);
        }
    }

    /// <summary>
    /// Wraps one IOxScheduleTask for editing. Active, Name and Order are copied at construction,
    /// and edits stay local until Applied writes Order and Active back to task.Setting; TaskName is
    /// never written back. Equality, hashing and ordering go to the wrapped task, so a wrapper can
    /// be matched against the task itself.
    /// </summary>
    [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
    public sealed class OxScheduledTaskDesign : Ox.Sys.OxObject, IOxScheduledTaskDesign, IComparable, IComparable<IOxScheduleTask>, IComparable<IOxIdentityScheduleTask>, IEquatable<IOxScheduleTask>, IEquatable<IOxIdentityScheduleTask> {

        #region private members

        private IOxScheduleTask task;

        private string taskName;
        private int order;
        private bool actif;

        /// <summary>
        /// The hash is taken once at construction, so it stays fixed while the wrapper sits in a
        /// hashed collection.
        /// </summary>
        private readonly int _Task_GetHashCode;

        #endregion

        #region public Members

        /// <summary>
        /// The image is picked from IsBusy on every read, so a ResetItem makes the grid show the
        /// current state.
        /// </summary>
        public System.Drawing.Bitmap IsBusyImg {
            get { return task.IsBusy ? DordeVel.Resources.SR.on : DordeVel.Resources.SR.off; }
        }

        public IOxScheduleTask Task {
            get { return task; }
        }

        /// <summary>
        /// IsBusy and Libelle read the task live, unlike TaskName, Actif and Order, which are
        /// copies.
        /// </summary>
        public bool IsBusy {
            get { return task.IsBusy; }
        }

        public string Libelle {
            get { return task.Libelle; }
        }

        public string TaskName {
            get {
                return taskName;
            }
            set {
                taskName = value;
            }
        }

        public bool Actif {
            get {
                return actif;
            }
            set {
                actif = value;
            }
        }

        public int Order {
            get {
                return order;
            }
            set {
                order = value;
            }
        }

        public void Applied() {
            task.Setting.Order = order;
            task.Setting.Active = actif;
        }

        #endregion


        /// <summary>
        /// A null task throws NullReferenceException at the GetHashCode call.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public OxScheduledTaskDesign(IOxScheduleTask task) {
            this.task           = task;
            _Task_GetHashCode   = this.task.GetHashCode();

            this.Actif          = task.Setting.Active;
            this.TaskName       = task.Name;
            this.Order          = task.Setting.Order;
        }

        /// <summary>
        /// Tries base.Equals first. If that fails and obj is not another wrapper, it compares the
        /// wrapped task with obj, so a wrapper equals its own task. Two distinct wrappers are
        /// decided by base.Equals alone.
        /// </summary>
        public sealed override bool Equals(object obj) {
            bool isTrue = base.Equals(obj);
            if (!isTrue && obj is OxScheduledTaskDesign==false) {
                isTrue = task.Equals(obj);
            }
            return isTrue;
        }

        public sealed override int GetHashCode() {
            return _Task_GetHashCode;
        }

        /// <summary>
        /// A wrapper argument is unwrapped, and its task is compared through
        /// IComparable&lt;IOxScheduleTask&gt;. Anything else goes to the task's non-generic
        /// IComparable. Either cast throws if the task lacks that interface.
        /// </summary>
        public int CompareTo(object obj) {
            if (obj is IOxScheduledTaskDesign) {
                return ((IComparable<IOxScheduleTask>)task).CompareTo((obj as IOxScheduledTaskDesign).Task);
            } else {
                return ((IComparable)task).CompareTo(obj);
            }
        }

        #region IComparable<IOxScheduleTask> Members

        /// <summary>
        /// Both typed overloads route through the object overload, so an argument that is also an
        /// IOxScheduledTaskDesign gets unwrapped.
        /// </summary>
        public int CompareTo(IOxScheduleTask other) {
            return CompareTo((object)other);
        }

        public int CompareTo(IOxIdentityScheduleTask other) {
            return CompareTo((object)other);
        }

        #endregion

        #region IEquatable<IOxScheduleTask> Members

        public bool Equals(IOxScheduleTask other) {
            return ((IEquatable<IOxScheduleTask>)task).Equals(other);
        }

        public bool Equals(IOxIdentityScheduleTask other) {
            return ((IEquatable<IOxIdentityScheduleTask>)task).Equals(other);
        }

        #endregion
    }

}
