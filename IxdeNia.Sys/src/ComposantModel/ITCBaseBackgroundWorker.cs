using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Threading;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys.ComposantModel
{
    /// <summary>    
    /// <para>Fournit une façon facile de gérer les opérations longues dans une application Windows Form.</para>
    /// <para>Un BackgroundWorker est un peu comme un thread, mais il est typé : il est associé à un serveur de domaine.</para>
    /// <para>Il propose un service asynchrone.</para>
    /// <para>Il doit être démarré à l'aide de 'RunWorkerAsync' et la méthode OnDoWork() sera exécutée dans un autre thread.</para>
    /// <para>'RunWorkerCompleted' sera lancé à la fin de l'exécution.</para>
    /// <para>Le BackgroundWorker peut aussi être stoppé via 'CancelAsync'.</para>
    /// </summary>
    [Description("BackgroundWorker Multi-Domain")]
    [DefaultEvent("DoWork")]
    [HostProtection(SecurityAction.LinkDemand, SharedState=true)]
    [ToolboxItem(false)]
    [NoRegisterType]
    [Serializable]
    public class ITCBaseBackgroundWorker : ITCComponent
    {
        #region Events

		/// <summary>
		/// Keys are compared by reference in this instance's Events list. doInitWorkKey is per
		/// instance, which works as long as add, remove and raise all use the same field.
		/// </summary>
		private static readonly object doWorkKey = new object();
		private static readonly object progressChangedKey = new object();
        private static readonly object runWorkerCompletedKey = new object();
        private readonly object doInitWorkKey = new object();

        /// <summary>
        /// Déclenchée quand le thread asynchrone de création de parser est en train de s'executer.
        /// </summary>
        [
        Category("Asynchronous"),
        Description("DoWork")
        ]
        public event DoWorkEventHandler DoWork
        {
            add { this.Events.AddHandler(doWorkKey, value); }
            remove { this.Events.RemoveHandler(doWorkKey, value); }
        }

        /// <summary>
        /// Déclenchée à l'initialisation, avant le démarrage du thread.
        /// </summary>
        [
        Category("Synchronous"),
        Description("DoInit")
        ]
        public event DoInitEventHandler DoInit
        {
            add { this.Events.AddHandler(doInitWorkKey, value); }
            remove { this.Events.RemoveHandler(doInitWorkKey, value); }
        }

        /// <summary>
        /// Déclenchée quand le thread asynchrone de création de parser a signalé qu'il fait une étape.
        /// </summary>
        [
        Category("Asynchronous"),
        Description("ProgressChanged")
        ]
        public event ProgressChangedEventHandler ProgressChanged
        {
            add { this.Events.AddHandler(progressChangedKey, value); }
            remove { this.Events.RemoveHandler(progressChangedKey, value); }
        }


        /// <summary>
        /// Déclenchée à la fin du thread : signale la fin du thread, quelle qu'en soit la raison (fin normale, exception, cancel).
        /// </summary>
        [
        Category("Asynchronous"),
        Description("RunWorkerCompleted")
        ]
        public event RunWorkerCompletedEventHandler RunWorkerCompleted
        {
            add { this.Events.AddHandler(runWorkerCompletedKey, value); }
            remove { this.Events.RemoveHandler(runWorkerCompletedKey, value); }
        }
        #endregion

        #region Properties
        /// <summary>
        /// A new operation is created on each run on the thread calling RunWorkerAsync. Progress
        /// and completion are posted through it.
        /// </summary>
        private AsyncOperation asyncOperation;
        private bool canCancelWorker;
        private bool cancellationPending;
        private bool isRunning;
        /// <summary>
        /// These delegates are created once in the constructor and reused for every run.
        /// </summary>
        private readonly SendOrPostCallback operationCompleted;
        private readonly SendOrPostCallback progressReporter;
        private readonly WorkerThreadStartDelegate threadStart;
        private bool workerReportsProgress;
        /// <summary>
        /// Set by OnDoWork on the worker thread and cleared when the work ends. Join and dispose
        /// read it from other threads.
        /// </summary>
        private Thread startedThread;
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Constructeur du ITCBaseBackgroundWorker
        /// </summary>
        public ITCBaseBackgroundWorker() : base()
        {
            this.threadStart = new  WorkerThreadStartDelegate(this.WorkerThreadStart);
            this.operationCompleted = new SendOrPostCallback(this.AsyncOperationCompleted);
            this.progressReporter = new SendOrPostCallback(this.ProgressReporter);
	    }

        protected override void ExpliciteDispose()
        {
            try
            {
                // Gives the worker 100 ms to finish, then aborts it. Exceptions are swallowed so
                // the base dispose always runs.
                if (startedThread != null && startedThread.IsAlive)
                {
                    if (!startedThread.Join(100))
                        startedThread.Abort();

                    startedThread = null;
                }
            }
            catch
            {
                // pas grave si ca se plante
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        #region Public Methods
        public bool Join(int millisecondsTimeOut)
        {
            // Requests cancellation first, so this throws InvalidOperationException when
            // WorkerSupportsCancellation is false. Returns true at once if no thread is recorded
            // or it has already ended.
            CancelAsync();
            Thread thread = startedThread;
            return thread == null || !thread.IsAlive || thread.Join(millisecondsTimeOut);
        }

        public void Join()
        {
            // Also throws when cancellation is not supported. Waits with no limit, so the DoWork
            // handler must poll CancellationPending or this blocks until the work finishes.
            CancelAsync();

            // attente de la fin de l'autre thread
            Thread thread = startedThread;
            if (thread != null && thread.IsAlive)
                thread.Join();
        }

        /// <summary>
        /// Requête d'arrêt du thread en cours
        /// </summary>
        public void CancelAsync()
        {
            if (!WorkerSupportsCancellation)
                throw new InvalidOperationException("WorkerDoesntSupportCancellation");

            // Only sets a flag. The DoWork handler must check CancellationPending and set e.Cancel
            // itself.
            this.cancellationPending = true;
        }

        /// <summary>
        /// Méthode appellée à l'initialisation du thread
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDoInit(DoWorkEventArgs e)
        {
            // Runs synchronously on the thread calling RunWorkerAsync, before any worker thread
            // exists.
            DoInitEventHandler hnd = (DoInitEventHandler)this.Events[doInitWorkKey];
            if (hnd != null)
            {
                hnd(this, e);
            }
        }

        /// <summary>
        /// Méthode appelée par RunWorkerAsync()
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDoWork(DoWorkEventArgs e)
        {
            // Records the worker thread so Join and dispose can wait on it. Overrides must call
            // the base method to keep this.
            this.startedThread = Thread.CurrentThread;

            DoWorkEventHandler hnd = (DoWorkEventHandler) this.Events[doWorkKey];
            if (hnd != null)
            {
                hnd(this, e);
            }
        }


        /// <summary>
        /// Message asynchrone indiquant la progression
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnProgressChanged(ProgressChangedEventArgs e)
        {
            ProgressChangedEventHandler hnd = (ProgressChangedEventHandler) this.Events[progressChangedKey];
            if (hnd != null)
            {
                hnd(this, e);
            }
        }

        /// <summary>
        /// Méthode appellé par RunWorkerAsync() finissant
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
        {
            RunWorkerCompletedEventHandler hnd = (RunWorkerCompletedEventHandler) this.Events[runWorkerCompletedKey];
            if (hnd != null)
            {
                hnd(this, e);
            }
        }

        /// <summary>
        /// Message signalant un rapport de progression
        /// </summary>
        private void ProgressReporter(object arg)
        {
            // Runs on the captured context when posted, otherwise on the reporting thread.
            OnProgressChanged((ProgressChangedEventArgs) arg);			
        }

        /// <summary>
        /// Rapport de progression
        /// </summary>
        /// <param name="percentProgress">pourcentage terminé</param>
        public void ReportProgress(int percentProgress)
        {
            this.ReportProgress(percentProgress, null);
        }

   
        /// <summary>
        /// Rapport de progression avec un objet personnalisé
        /// </summary>
        /// <param name="percentProgress">pourcentage terminé</param>
        /// <param name="userState">objet personnalisé</param>
        public void ReportProgress(int percentProgress, object userState)
        {
            // Throws unless WorkerReportsProgress is set. The percentage is not range-checked.
            if (!WorkerReportsProgress)
                throw new InvalidOperationException("WorkerDoesntReportProgress");

            ProgressChangedEventArgs e = new ProgressChangedEventArgs(percentProgress, userState);
            // During a run, the report is posted to the context captured at start. Otherwise
            // handlers run synchronously on the calling thread. After a run completes, the field
            // still holds the finished operation, whose Post throws InvalidOperationException
            // until the next run replaces it.
            if (this.asyncOperation != null)
            {
                this.asyncOperation.Post(this.progressReporter, e);
            }
            else
            {
                this.progressReporter(e);
            }
        }

        /// <summary>
        /// Démarre l'exécution asynchrone d'une opération.
        /// </summary>
        public void RunWorkerAsync()
        {
            this.RunWorkerAsync(null);
        }

        /// <summary>
        /// Démarre l'exécution asynchrone d'une opération.
        /// </summary>
        /// <param name="userSuppliedState">Objet personnalisé</param>
        /// <returns>Un nouveau AsyncOperation représenté à l'opération logique. </returns>
        [ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
        protected virtual AsyncOperation NewAsyncOperation(object userSuppliedState)
        {
            // Created with a null user state. AsyncOperationManager binds the operation to the
            // current SynchronizationContext.
            return AsyncOperationManager.CreateOperation(null);
        }

        /// <summary>
        /// Démarre l'exécution asynchrone d'une opération.
        /// </summary>
        /// <param name="argument">Objet personnalisé</param>
        /// <exception cref="System.InvalidOperationException">IsBusy not false</exception>
        [ReflectionPermission(SecurityAction.Assert, Flags=ReflectionPermissionFlag.MemberAccess)]
        public virtual void RunWorkerAsync(object argument)
        {
            // Only one run at a time. isRunning is cleared only when the completion is delivered.
            // If DoInit cancels or throws, RunWorkerCompleted is raised synchronously and no
            // thread starts.
            if (isRunning)
                throw new InvalidOperationException("WorkerAlreadyRunning");

            // Appel de l'initialisation du thread
            if (WorkerInit(argument))
                return;


            // State is set only after init has passed. Resetting cancellationPending stops a
            // cancel from a previous run from affecting this one.
            this.isRunning = true;
            this.cancellationPending = false;
            // Created on the calling thread so completion and progress return to its context.
            this.asyncOperation = this.NewAsyncOperation(null);
            // Runs WorkerThreadStart on a thread-pool thread. Exceptions there are caught and
            // returned through the completion.
            this.threadStart.BeginInvoke(argument, null, null);
        }

        /// <summary>
        /// Returns true when DoInit cancelled or threw. In that case completion has already been
        /// raised on the calling thread.
        /// </summary>
        private bool WorkerInit(object argument)
        {
            object workResult = null;
            Exception error = null;
            bool processed = false;
            // try to process work
            try
            {
                DoWorkEventArgs eventArgs = new DoWorkEventArgs(argument);
                this.OnDoInit(eventArgs);
                
                if (eventArgs.Cancel)
                    processed = true;
                else
                    workResult = eventArgs.Result;
            }
            catch (Exception ex)
            {
                processed = true;
                error = ex;
            }
            // on signale la fin du thread
            if (processed)
            {
                // processed is passed as the Cancelled flag, so an exception in DoInit is reported
                // with both Error set and Cancelled true. Reading Result on these args throws.
                RunWorkerCompletedEventArgs eventArgs = new RunWorkerCompletedEventArgs(workResult, error, processed);
                this.OnRunWorkerCompleted(eventArgs);
            }
            return processed;
        }
        /// <summary>
        /// Thread princpal
        /// </summary>
        /// <param name="argument"></param>
        private void WorkerThreadStart(object argument)
        {
            object workResult = null;
            Exception error = null;
            bool processed = false;
            // try to process work
            try
            {
                DoWorkEventArgs eventArgs = new DoWorkEventArgs(argument);
                this.OnDoWork(eventArgs);
                
                // e.Cancel maps to Cancelled. An exception maps to Error with Cancelled false.
                if (eventArgs.Cancel)
                    processed = true;
                else
                    workResult = eventArgs.Result;
            }
            catch (Exception ex)
            {
                error = ex;
            }
            // on signale la fin du thread
            startedThread = null;
            RunWorkerCompletedEventArgs completeArg = new RunWorkerCompletedEventArgs(workResult, error, processed);
            // PostOperationCompleted finishes the operation. Completion runs on the captured
            // context, where isRunning is cleared.
            this.asyncOperation.PostOperationCompleted(this.operationCompleted, completeArg);
        }

        /// <summary>
        /// Traitement de l'opération 
        /// </summary>
        /// <param name="arg"></param>
        private void AsyncOperationCompleted(object arg)
        {
            // Flags are cleared before handlers run, so a RunWorkerCompleted handler can start a
            // new run.
            this.isRunning = false;
            this.cancellationPending = false;
            this.OnRunWorkerCompleted((RunWorkerCompletedEventArgs)arg);
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Retourne un signal d'annulation
        /// </summary>
        [
        Browsable(false),
        Description("CancellationPending")
        ]
        public bool CancellationPending
        {
            // Polled by the DoWork handler. Set only by CancelAsync and reset at start and at
            // completion.
            get { return cancellationPending; }
        }

        /// <summary>
        /// Retourne si le background est occupé
        /// </summary>
        [
        Browsable(false),
        Description("IsBusy")
        ]
        public bool IsBusy
        {
            // Stays true until the completion is delivered on the captured context, not merely
            // until the worker thread ends.
            get { return isRunning; }
        }

        /// <summary>
        /// Active l'émission d'un signal de progression
        /// </summary>
        [
        Category("Asynchronous"),
        Description("WorkerReportsProgress"),
        DefaultValue(false)
        ]
        public bool WorkerReportsProgress
        { 
            // Must be set before calling ReportProgress, otherwise it throws.
            get { return workerReportsProgress; }
            set { workerReportsProgress = value;}
        }

        /// <summary>
        /// Fournit la possibilité d'interrompre le thread
        /// </summary>        
        [
        Category("Asynchronous"),
        Description("WorkerSupportsCancellation"),
        DefaultValue(false)
        ]
        public bool WorkerSupportsCancellation
        { 
            // Must be set before calling CancelAsync or Join, otherwise they throw.
            get { return canCancelWorker; }
            set { canCancelWorker = value;}
        }
        #endregion
        
        #region Private

        // Déclaration du deleguate de ce Thread
	    private delegate void WorkerThreadStartDelegate(object argument);
        #endregion
    }
}
