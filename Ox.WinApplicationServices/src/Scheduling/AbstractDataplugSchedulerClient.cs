/*
 * Stores, reads and deletes run histories for scheduled tasks, matching records on the task's
 * name. NewTaskHistory builds a history stamped with the current principal's account and
 * application, and loads that account's record into _dataAccount. OnDoWork marks the start of a
 * run. OnWorkCompleted fills in the outcome, may queue a notification email on failure, and then
 * inserts the record through InsertHistoryTask. The email step only runs if an earlier
 * NewTaskHistory call has set _dataAccount. The read and purge methods load rows through a list
 * whose NewInstanceCallBack builds each row object with the task attached.
 */
using System;
using System.Data;
using System.IO;

using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.InternalConstants.Enum;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;

using Ox.Sys;
using Ox.Sys.OxComponentModel;

using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;


using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.ProxyApplicationServices.Services;
using Ox.WinApplicationServices.Helpers;

namespace Ox.WinApplicationServices.Scheduling
{
    public abstract class AbstractDataplugSchedulerClient : AbstractOxSchedulerClient, IDataPlugTaskClient
    {
        /// <summary>
        /// Account record of the current identity, loaded by NewTaskHistory; while it is null, no
        /// failure email is sent.
        /// </summary>
        private IDataAccount _dataAccount;

       
        /// <summary>
        /// Loads every history whose TaskName equals task.Name, then deletes each row in its own
        /// query along with its report file. An empty result does nothing.
        /// </summary>
        public override void PurgeTaskHistories(IOxScheduleTask task)
        {
            using (MiroVanList<SchedulerTaskHistory, IOxSchedulerTaskHistory> list = new MiroVanList<SchedulerTaskHistory, IOxSchedulerTaskHistory>(OxSecurityPrincipal.Principal.Identity))
            {
                using (ITCEqualExpression selCritTopN = new ITCEqualExpression("TaskName", task.Name))
                {
                    // IsTop set to false removes any top-N cap, so every matching history is
                    // deleted, not just the first rows.
                    list.IsTop = false;
                    list.SelectByCritere(selCritTopN);
                    IOxSchedulerTaskHistory[] arr = null;
                    using (NewSchedulerTaskHistoryClass caller = new NewSchedulerTaskHistoryClass(task))
                    {
                        // The callback must be set before FluxToArray so that each row becomes a
                        // SchedulerTaskHistory bound to this task; its owner is disposed once the
                        // array is built.
                        list.NewInstanceCallBack = new NewDataObjectHandler<IOxSchedulerTaskHistory>(caller.NewSchedulerTaskHistory);
                        arr = list.FluxToArray();
                    }
                    if(CollectionUtils.IsElementArray(arr))
                    {
                        foreach (IOxSchedulerTaskHistory history in arr)
                        {
                            using (ITCOMQuery<IOxSchedulerTaskHistory> query = new ITCOMQuery<IOxSchedulerTaskHistory>(typeof(SchedulerTaskHistory), false))
                            {
                                query.Delete(history);
                                // The row is deleted first; a history with no file name, or whose
                                // file no longer exists, only loses its row.
                                if (!STRUtils.IsNullOrEmpty(history.FileName))
                                {
                                    if (FilesUtils.Exists(history.FileName))
                                        File.Delete(history.FileName);
                                }
                            }
                        }

                        // The fetched objects are disposed here because this method does not
                        // return them.
                        CollectionUtils.DisposeAll(arr);
                    }
                }
            }
        }

        /// <summary>
        /// Returns all histories with this task name; no ordering or top-N is set here, so order
        /// and count follow the list's defaults.
        /// </summary>
        public override IOxSchedulerTaskHistory[] GetTaskHistories(IOxScheduleTask task)
        {
           using (MiroVanList<SchedulerTaskHistory, IOxSchedulerTaskHistory> list = new MiroVanList<SchedulerTaskHistory, IOxSchedulerTaskHistory>(OxSecurityPrincipal.Principal.Identity))
           {
               using (ITCEqualExpression selCrit = new ITCEqualExpression("TaskName", task.Name))
               {
                   SchedulerTaskHistory history = new SchedulerTaskHistory(task);
                   list.SelectByCritere(selCrit);
                   using (NewSchedulerTaskHistoryClass caller = new NewSchedulerTaskHistoryClass(task))
                   {
                       list.NewInstanceCallBack = new NewDataObjectHandler<IOxSchedulerTaskHistory>(caller.NewSchedulerTaskHistory);
                       return list.FluxToArray();
                   }
               }
           }
        }

        /// <summary>
        /// Requests a single row ordered by StartDate; which row counts as the last one depends on
        /// the direction the list applies. The result is never null.
        /// </summary>
        public override IOxSchedulerTaskHistory GetLastTaskHistory(IOxScheduleTask task)
        {
            using (MiroVanList<SchedulerTaskHistory, IOxSchedulerTaskHistory> list = new MiroVanList<SchedulerTaskHistory, IOxSchedulerTaskHistory>(OxSecurityPrincipal.Principal.Identity))
            {
                using (ITCEqualExpression selCritTopN = new ITCEqualExpression("TaskName", task.Name))
                {
                    SchedulerTaskHistory history = new SchedulerTaskHistory(task);
                    list.TopN = 1;
                    list.IsTop = true;

                    list.OrderBy = "StartDate";
                    list.IsOrderByActif = true;
                    using (DataTable table = list.SelectByCritere(selCritTopN))
                    {
                        if (ITCDataTableUtils.IsNotEmpty(table))
                        {
                            // Row 0 is read into an object of the history type, passed as the
                            // template, and cast back.
                            history = (SchedulerTaskHistory)list[0, history];
                        }
                        else
                        {
                            // An empty result still yields a fresh history, stamped with the
                            // current account id.
                            history.AccountsId = OxSecurityPrincipal.Principal.Identity.AccountId;
                        }
                    }

                    return history;
                }
            }
        }

       

        /// <summary>
        /// Returns null for a null task; otherwise returns a new history even when the account
        /// lookup fails.
        /// </summary>
        protected override IOxSchedulerTaskHistory NewTaskHistory(IOxScheduleTask task)
        {
            if (task == null)
                return null;

            IOxSchedulerTaskHistory history = new SchedulerTaskHistory(task);
            // If Identity is null the account id is skipped here, and the lookup below throws
            // inside the try and is swallowed, leaving _dataAccount as it was.
            if(OxSecurityPrincipal.Principal.Identity != null)
                ((IValnetiaData)history).AccountsId = OxSecurityPrincipal.Principal.Identity.AccountId;
            history.AppId = OxSecurityPrincipal.Principal.IdentityApp.AppId;
            // The connector name is derived from the application id set on the line above.
            history.ConnectorName = Misc.GetAppIDName(history.AppId);

            try
            {
                using (AccountCRUDService accService = new AccountCRUDService())
                {
                    using (ITCEqualExpression critAccount = new ITCEqualExpression("ID", OxSecurityPrincipal.Principal.Identity.AccountId))
                    {
                        var accs = accService.Select(critAccount);
                        if (CollectionUtils.IsElementListe(accs))
                        {
                            // Only the first returned account is kept.
                            _dataAccount = accs[0];
                        }
                    }
                }
            }
            catch
            {
                // ignore
            }
            return history;
        }

        /// <summary>
        /// Resets the history at the start of a run: start time now, status 200, and Succeeded
        /// false until completion sets it. Does nothing if no history exists.
        /// </summary>
        protected sealed override void OnDoWork(IOxScheduleTask task)
        {
            if (SchedulerTaskHistory != null)
            {
                SchedulerTaskHistory.StartDate = DateTime.Now;
                SchedulerTaskHistory.StatusCode = 200;
                SchedulerTaskHistory.Succeeded = false;
            }
        }

        /// <summary>
        /// The base handler runs first; the rest only runs when the task's setting asks for saved
        /// history.
        /// </summary>
        protected sealed override void OnWorkCompleted(WorkCompletedArgs args)
        {
            base.OnWorkCompleted(args);
            if (CurrentTask != null && CurrentTask.Setting != null && CurrentTask.Setting.SavedHistory)
            {
                if (args.Cancelled)
                {
                    // The cancellation result is added before Result is read below, so it can feed
                    // the status and the report.
                    ResultService result = new ResultService(300,SR.TaskCanceled);
                    AddResult(result);
                }
                SchedulerTaskHistory.EndDate = DateTime.Now;
                // With no Result, the status falls back to 200 and the report to null.
                SchedulerTaskHistory.StatusCode = Result != null ? Result.StatusCode : 200;
                SchedulerTaskHistory.Report = Result != null ? Result.ErrorDetails : null;
                SchedulerTaskHistory.Succeeded = !IsError;
                // An email is queued only if the run failed, the error details are not blank, the
                // account was loaded, notifications are on and the subject is not blank.
                if (!SchedulerTaskHistory.Succeeded && !STRUtils.IsNullOrEmptyOrWhiteSpace(Result.ErrorDetails))
                {
                    if (_dataAccount != null)
                    {
                        if (_dataAccount.EmailNotification)
                        {
                            if(!STRUtils.IsNullOrEmptyOrWhiteSpace(_dataAccount.EmailNotificationSubject))
                            {
                                using (ProxyAdminServices adminServices = new ProxyAdminServices())
                                {
                                    try
                                    {
                                        using (IEmailQueueEntity email = EntityFactories.EmailQueueFactory.NewEmailQueueEntity())
                                        {
                                            // The body is the application name, a colon and a
                                            // blank line, followed by the error details. CRLF is
                                            // then turned into LF.
                                            email.Body = Misc.GetAppIDName(OxSecurityPrincipal.Principal.IdentityApp.AppId) + ":\n\n";
                                            email.Body += Result.ErrorDetails;
                                            email.Body = STRUtils.StringReplace(email.Body, "\r\n", "\n",TTypeReplace.All);
                                            email.Subject = _dataAccount.EmailNotificationSubject;
                                            email.MessageFormat = EmailMessageFormat.Html;
                                            adminServices.AddToEmailQueue(OxSecurityPrincipal.Principal.Identity, email);
                                        }
                                    }
                                    catch
                                    {
                                        // ignore
                                    }
                                }
                            }
                        }
                    }
                }

                // The cast assumes the concrete SchedulerTaskHistory type, which NewTaskHistory
                // produces.
                InsertHistoryTask((SchedulerTaskHistory)SchedulerTaskHistory);
            }
        }

        /// <summary>
        /// Calls SaveReport before the row is inserted. The method is virtual, so subclasses can
        /// change how a history is stored.
        /// </summary>
        protected virtual void InsertHistoryTask(SchedulerTaskHistory history)
        {
            using (ITCOMQuery<SchedulerTaskHistory> query = new ITCOMQuery<SchedulerTaskHistory>())
            {
                history.SaveReport();
                query.Insert(history);
            }
        }


        /// <summary>
        /// Holds the task so that its NewSchedulerTaskHistory method, used as a
        /// NewDataObjectHandler, can build each history bound to that task; sender and args are not
        /// used.
        /// </summary>
        private sealed class NewSchedulerTaskHistoryClass : OxObject
        {
            private IOxScheduleTask task;

            public SchedulerTaskHistory NewSchedulerTaskHistory(object sender, NewInstanceDataCILArgs args)
            {
                return new SchedulerTaskHistory(task);
            }

            public NewSchedulerTaskHistoryClass(IOxScheduleTask task)
                : base()
            {
                this.task = task;
            }
        }
    }
}
