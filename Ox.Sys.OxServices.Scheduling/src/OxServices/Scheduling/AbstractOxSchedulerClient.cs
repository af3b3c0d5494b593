/*
 * Base for scheduler clients that run one task on an OxBackgroundWorker and gather its results and
 * errors. DoWork stores the task and a new history, calls OnDoWork, then starts the worker with
 * the task as argument. On the worker thread WorkStarted fires and OnWork runs; progress reports
 * that carry an IResult are added to a locked result list, and their errors are copied to a
 * separate locked error list. On completion a worker exception becomes a 500 result. Errors are
 * logged and noticed, or, when there are none, selected result codes are noticed and the aggregate
 * result is logged, before OnWorkCompleted and WorkCompleted run. The aggregate result is cached
 * and rebuilt only after new results arrive.
 */
namespace Ox.Sys.OxServices.Scheduling
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxComponentModel.SysServices;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Helpers;
    using Ox.Sys.ModelException;


    public abstract class AbstractOxSchedulerClient : OxObject, IOxSchedulerClient
    {
        #region Variable

        /// <summary>
        /// Created and wired in the constructor and freed in ExpliciteDispose; IsBusy,
        /// CancellationPending and the Join methods all read it.
        /// </summary>
        private OxBackgroundWorker backgroundWorker;
        private IOxSchedulerTaskHistory schedulerTaskHistory;

        /// <summary>
        /// Cached aggregate of resultList; isAddingResult marks it stale so GetResult rebuilds it.
        /// </summary>
        private IResult result;
        private bool isAddingResult;

        private List<IResult> resultList = new List<IResult>();
        private List<Exception> errors = new List<Exception>();

        private IOxScheduleTask currentTask;
        private HaltTaskReason reason; 
        #endregion

        /// <summary>
        /// Handlers and the progress and cancellation flags are set once here, before any DoWork
        /// call can start the worker.
        /// </summary>
        protected AbstractOxSchedulerClient() {
            backgroundWorker = new OxBackgroundWorker();
            backgroundWorker.DoWork +=new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_ProgressChanged);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
            backgroundWorker.WorkerReportsProgress = true;  
            backgroundWorker.WorkerSupportsCancellation = true;
        }
        #region Abstracte Method
        public abstract void PurgeTaskHistories(IOxScheduleTask task);

        public abstract IOxSchedulerTaskHistory[] GetTaskHistories(IOxScheduleTask task);

        public abstract IOxSchedulerTaskHistory GetLastTaskHistory(IOxScheduleTask task);

        protected abstract IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task);

        protected abstract void OnWork(WorkStartedArgs args);

        #endregion

        #region LogError

        /// <summary>
        /// Override to return false to turn off logging in both DoLogError overloads; the
        /// Exception[] overload still reports whether errors exist.
        /// </summary>
        protected virtual bool LogError{
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Logs only when LogError is on and ResultServiceHelper treats the result as an error; if
        /// no log service is found, nothing is saved and no exception is raised.
        /// </summary>
        protected void DoLogError(IResult result)
        {
            if (LogError && ResultServiceHelper.IsError(result))
            {
                ILogErrorAppDomainService service = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Current);
                if(service != null)
                    service.Save(OxAppDomainManager.CurrentIdentity, result.ErrorDetails + "\r\n" + result.DetailsException); 
            }
        }

        /// <summary>
        /// The return value is whether the array has elements, independent of LogError and of
        /// finding a service, so callers can skip result logging when errors exist. Each exception
        /// is both saved and raised through ErrorOccured, but only when a service was found.
        /// </summary>
        protected bool  DoLogError(Exception[] errors)
        {
            
            bool isError = errors.IsElementArray();
            if (LogError && isError)
            {
                ILogErrorAppDomainService service = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Current);
                if (service != null)
                {
                    foreach (Exception e in errors)
                    {
                        service.Save(OxAppDomainManager.CurrentIdentity, new UnhandledExceptionEventArgs(e,false));
                        OnErrorToNotice(e.Message); 
                    }
                }
            }
            return isError;
        }

        #endregion

        /// <summary>
        /// Runs under the resultList lock so it cannot interleave with AddResult or GetResult; the
        /// base dispose runs in finally even if freeing a member throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                lock (resultList)
                {
                    resultList.DisposeAll();
                    resultList.Clear();
                    schedulerTaskHistory.FreeObject();

                    backgroundWorker.FreeObject();
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #region errors / result

        /// <summary>
        /// Returns a snapshot copy under the errors lock, so callers can iterate it while the
        /// worker keeps adding.
        /// </summary>
        protected Exception[] GetErrors()
        {
            lock (errors)
            {
                return errors.ToArray();
            }
        }

        /// <summary>
        /// Locks are always taken resultList first, then errors, here and in the single overload.
        /// The stale flag is set even when every item is null and nothing is added. Null items are
        /// skipped.
        /// </summary>
        protected void AddResult(IEnumerable<IResult> resultsStep)
        {
            lock (resultList)
            {
                isAddingResult = true;
                foreach (IResult r in resultsStep)
                {
                    if (r != null)
                    {
                        lock (errors)
                        {
                            if (r.Error != null)
                                errors.Add(r.Error);
                        }

                        resultList.Add(r);
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as the list overload: a null resultStep adds nothing but still marks the
        /// cached aggregate stale.
        /// </summary>
        protected void AddResult(IResult resultStep)
        {
            lock (resultList)
            {
                isAddingResult = true;
                if (resultStep != null)
                {
                    lock (errors)
                    {
                        if(resultStep.Error != null)
                            errors.Add(resultStep.Error);
                    }

                    resultList.Add(resultStep);
                }
            }
        }

        /// <summary>
        /// Rebuilds only when results were added since the last call or nothing was built yet,
        /// folding each stored result in insertion order into a new ResultService. The finally
        /// clears the flag, so after two AddResult calls the first Result read rebuilds and a
        /// second read returns the same cached instance.
        /// </summary>
        private IResult GetResult()
        {
            lock (resultList)
            {
                try
                {
                    if (isAddingResult || result == null)
                    {
                        ResultService result = new ResultService();
                        foreach (IResult r in resultList)
                        {
                                result.SetResult(r);
                        }
                        this.result = result;
        
                    }
                    return result;

                }
                finally
                {
                    isAddingResult = false;
                }
            }

        }

        /// <summary>
        /// Defaults to false; subclasses override to report true.
        /// </summary>
        public virtual bool IsExcludedFromRegisteredTasks
        { get { return false; } }


        #endregion

        #region BackGroudWorker
        #region event BackGroudWorker

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The worker's result is passed on only when the run neither failed nor was cancelled;
            // otherwise the args carry null.
            WorkCompletedArgs args = new WorkCompletedArgs((e.Error == null && !e.Cancelled) ? e.Result : null, e.Error, e.Cancelled);
            
            if (e.Error != null)
            {
                // The exception of the internal error type found inside the worker error is what
                // gets recorded, as a result with status 500 and its message.
                Exception innerCustom = e.Error.FindInnerException(OxErrorHelper.InternalTypeExection);
                this.AddResult(new ResultService(500, innerCustom.Message, innerCustom));
            }
            
            // If any errors were collected they are logged and noticed, and the result path is
            // skipped; otherwise flagged result codes are noticed and the aggregate result is
            // logged. All this happens before OnWorkCompleted and the WorkCompleted event.
            if(!DoLogError(GetErrors()))
            {
                NoticeResult();
                DoLogError(GetResult()); 
            }
            
            OnWorkCompleted(args);
            if (WorkCompleted != null)
                WorkCompleted(this, args);
        }

        private void NoticeResult()
        {
            lock (resultList)
            {
                foreach (IResult r in resultList)
                {
                    // Only results with status 550, 599 or 503 raise ErrorOccured; all other codes
                    // are ignored here.
                    if (r.StatusCode == 550 || r.StatusCode == 599 || r.StatusCode == 503)
                    {
                        OnErrorToNotice(r.ErrorDetails);
                    }
                }
            }
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // A UserState that is not an IResult becomes null, which AddResult ignores apart from
            // marking the aggregate stale.
            WorkProgressingArgs args = new WorkProgressingArgs(e.ProgressPercentage, e.UserState as IResult);
            this.AddResult(args.Result);
            OnWorkProgressing(args);
            if (WorkProgressing != null)
                WorkProgressing(this, args);
        }

        /// <summary>
        /// Runs on the worker thread: WorkStarted handlers run before OnWork and can set
        /// args.Result, and the final args.Result becomes the value seen in RunWorkerCompleted.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            WorkStartedArgs args = new WorkStartedArgs(e.Argument as IOxScheduleTask);
            args.Result = e.Result;
            if (WorkStarted != null)
                WorkStarted(this, args);
            OnWork(args);
            e.Result = args.Result;
        }
        #endregion

        #region On BackGroudWorker 
        protected virtual void OnWorkProgressing(WorkProgressingArgs args) { }

        protected virtual void OnWorkCompleted(WorkCompletedArgs args) { }

        protected virtual void OnDoWork(IOxScheduleTask task) { }

        protected virtual void OnHalt(HaltTaskReason reason) { }
        #endregion

        #region join

        /// <summary>
        /// Stores the reason and calls OnHalt before waiting, so a subclass can signal its work to
        /// stop; returns the worker's Join result for the timeout.
        /// </summary>
        public bool  Join(HaltTaskReason reason, int millisecondsTimeOut)
        { 
            this.reason = reason;
            this.OnHalt(reason);
			return this.backgroundWorker.Join(millisecondsTimeOut);
		}

        public void Join(HaltTaskReason reason)
        {
            this.reason = reason;
            this.OnHalt(reason);
			this.backgroundWorker.Join();
		}

        #endregion

        #region ReportProgress
        /// <summary>
        /// Work inside OnWork reads this to see whether Halt requested cancellation.
        /// </summary>
        public bool CancellationPending
        {
            get { return this.backgroundWorker.CancellationPending; }
        }

        public void ReportProgress(int percentProgress)
        {
            ReportProgress(percentProgress, null);
        }

        /// <summary>
        /// A null userState is passed as the null literal, which binds to the more specific IResult
        /// overload below, so this is not a recursive call.
        /// </summary>
        public void ReportProgress(int percentProgress, object userState)
        {
            if (userState != null)
                this.backgroundWorker.ReportProgress(percentProgress, userState);
            else
                ReportProgress(percentProgress, null);
        }

        /// <summary>
        /// Protected overload used for IResult states; the report arrives in
        /// backgroundWorker_ProgressChanged and is added to the results.
        /// </summary>
        protected void ReportProgress(int percentProgress, IResult userState)
        {
            this.backgroundWorker.ReportProgress(percentProgress, userState);
        }


        #endregion
        #endregion

        #region Interface IOxSchedulerClient
        public event WorkStartedHandler WorkStarted;

        public event WorkProgressingHandler  WorkProgressing;

        public event WorkCompletedHandler WorkCompleted;

        public event WorkErrorHandler ErrorOccured;

        public bool IsBusy
        {
            get 
            {
                return this.backgroundWorker.IsBusy;
            }
        }

        #region join


        /// <summary>
        /// Public joins use HaltTaskReason.None, and OnHalt is still called before waiting.
        /// </summary>
        public bool Join(int millisecondsTimeOut)
        {
            return Join(HaltTaskReason.None, millisecondsTimeOut);
        }

        public void Join()
        {
            Join(HaltTaskReason.None);
        }


        #endregion


        public Exception[] Errors
        {
            get { return GetErrors(); }
        }

        public IResult Result
        {
            get { return GetResult(); }
        }

        /// <summary>
        /// Builds or reuses the aggregate result through GetResult; false when there is no
        /// aggregate.
        /// </summary>
        public bool IsError
        {
            get 
            {
                IResult r = Result;
                if (r == null) {
                    return false;
                }
                return r.IsError;
            }
        }

        public IOxSchedulerTaskHistory SchedulerTaskHistory
        {
            get { return schedulerTaskHistory; }
        }

        public IOxScheduleTask CurrentTask
        {
            get { return currentTask; }
        }

        /// <summary>
        /// The task and its new history are set before OnDoWork and before the worker starts, so
        /// code on the worker thread already sees them. NewTaskHistory runs on the caller's thread.
        /// </summary>
        public void DoWork(IOxScheduleTask task)
        {
            currentTask = task;
            schedulerTaskHistory = NewTaskHistory(task);
            OnDoWork(currentTask);
            backgroundWorker.RunWorkerAsync(currentTask);
        }

        /// <summary>
        /// Stores the reason, calls OnHalt, then requests cancellation and returns without waiting;
        /// use Join to wait for the worker.
        /// </summary>
        public void Halt(HaltTaskReason reason)
        {

            this.reason = reason;
            this.OnHalt(reason);
			this.backgroundWorker.CancelAsync();
		}

        /// <summary>
        /// Reports a cancelled completion with no result or error. Here the completion hooks run
        /// before error and result logging, the reverse of the worker completion path, and no
        /// result codes are noticed.
        /// </summary>
        public void WorkCompletedTrigger()
        {
            WorkCompletedArgs args = new WorkCompletedArgs(null, null, true);
            OnWorkCompleted(args);
            if (WorkCompleted != null)
                WorkCompleted(this, args);

            if (!DoLogError(GetErrors()))
            {
                DoLogError(GetResult());
            }
        }

        /// <summary>
        /// Does nothing without subscribers; the args carry the message and the task currently
        /// stored by DoWork.
        /// </summary>
        public void OnErrorToNotice(string message)
        {
            if (ErrorOccured != null)
            {
                WorkErrorArgs args = new WorkErrorArgs(message, CurrentTask);
                ErrorOccured(this, args);
            }
        }

        #endregion
    }

}
