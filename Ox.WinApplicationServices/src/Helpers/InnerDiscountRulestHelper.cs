/*
 * Keeps discount rules in step with the remote task queue. UpdateDiscountRule marks rules as sent
 * under a process ID. RefreshDiscountRulesTasks takes every task request whose step is at or below
 * Pending or equal to Running, and asks ProxyAdminServices for the linked queue entry of each one.
 * When the lookup fails with subcode 1002 or returns step 666, the rules of that process are
 * unmarked by repeated UpdateTOP100DiscountRule calls, and the task is stored with step 666 and an
 * error text. When the remote step has changed, the new step and its label are stored, and any
 * reported errors are written to an XML log and copied onto the discount rules they name.
 */
using System;
using System.Collections.Generic;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Helpers;

using Ox.ProxyApplicationServices.Services;

using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.InternalConstants.Enum;

using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;

using Ox.CommonCRUDServices.Contracts;

using Ox.WinApplicationServices.Helpers;

using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices.Helpers;

using Ox.WinApplicationServices.Scheduling;
using Ox.WinApplicationServices.Resources;

using IxdeNia.Sys.Utils;
using Ox.CRUDServices.Helpers;
using Ox.CommonApplicationServices.Helper;

namespace Ox.WinApplicationServices.Helpers
{
    /// <summary>
    /// Holds only static members, so no instance state is shared between calls.
    /// </summary>
    public sealed class InnerDiscountRulestHelper
    {


        #region Fields

        /// <summary>
        /// Read once, when the class is first used. It only gates the scheduler's progress messages
        /// in RefreshDiscountRulesTasks, so a later change to the setting is not seen by this
        /// field.
        /// </summary>
        private static bool _DisplayRunningTasks = DataApplicationHelper.IsDisplayRunningTasks();

        #endregion
        #region Methods Public Static


        /// <summary>
        /// sID is spliced as text into the IN clause, so it must be a comma separated list of IDs:
        /// "4,9" gives WHERE ID IN (4,9). A null, empty or blank sID does nothing. The processID
        /// written here is what UpdateTOP100DiscountRule later uses to find these rows again.
        /// </summary>
        public static void UpdateDiscountRule(string sID, string processID)
        {

            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(sID))
            {
                string requete = "UPDATE DiscountRules Set SentToValnetia = #SentToValnetia# , processID = #ProcessID#, Error = NULL WHERE ID IN ({0})";

                // The {0} slot is filled before the command builder sees the text, while the #...#
                // placeholders stay as parameters bound with SetValue below.
                requete = STRUtils.Format(requete, sID);

                using (DataDiscountRules dt = new DataDiscountRules())
                {
                    // The query object is only used for its ManagerDriver, which the command
                    // builder needs in order to run the raw SQL for the DiscountRules table.
                    using (ITCOMQuery<DataDiscountRules> myQ = new ITCOMQuery<DataDiscountRules>(dt.GetType(), false))
                    {

                        ITCManagerDriver itcManagerApp = myQ.ManagerDriver;

                        using (ITCSQLCommandBuilder command = new ITCSQLCommandBuilder(itcManagerApp, ITCTypeRequete.tr_Update, requete, false))
                        {

                            // Both update methods call this before binding any value.
                            command.AppliedSqlFormat();

                            // Stamping SentToValnetia with the current time marks these rules as
                            // sent, and Error is cleared so an earlier failure does not stay on a
                            // rule that is being sent again.
                            command.SetValue("SentToValnetia", DateTime.Now);
                            command.SetValue("ProcessID", processID);

                            command.ExecuteNonQuery();
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Clears SentToValnetia on at most 100 rules of the process per call, so callers must
        /// repeat it until none are left. For example, 250 sent rules take three calls, clearing
        /// 100, 100 and then 50. A blank processID does nothing.
        /// </summary>
        public static void UpdateTOP100DiscountRule(string processID)
        {

            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(processID))
            {

                // The IS NOT NULL filter makes each call pick only rows not yet cleared. This is
                // why repeated calls move forward instead of touching the same 100 rows again.
                string requete = "UPDATE TOP(100) DiscountRules Set SentToValnetia = NULL WHERE PROCESSID = #ProcessID# and SentToValnetia IS NOT NULL";

                using (DataDiscountRules dt = new DataDiscountRules())
                {
                    using (ITCOMQuery<DataDiscountRules> myQ = new ITCOMQuery<DataDiscountRules>(dt.GetType(), false))
                    {

                        ITCManagerDriver itcManagerApp = myQ.ManagerDriver;

                        using (ITCSQLCommandBuilder command = new ITCSQLCommandBuilder(itcManagerApp, ITCTypeRequete.tr_Update, requete, false))
                        {
                            command.AppliedSqlFormat();

                            command.SetValue("ProcessID", processID);

                            command.ExecuteNonQuery();
                        }
                    }
                }
            }


        }

        /// <summary>
        /// Mise a jour des DiscountRules.
        /// </summary>
        public static IResult RefreshDiscountRulesTasks(IOxBackgroundWorker backgroundWorker, IWSIdentity identity, bool scheduler = false)
        {

            // Returns OK when every task has been handled, when no task is found, or when the user
            // cancels. It returns the failing result of the first task update or rule update that
            // fails, and earlier updates are kept. With a null backgroundWorker, nothing is
            // reported and nothing can cancel the run. Only then does the scheduler flag matter.
            using (ProgressInfos progInfos = new ProgressInfos())
            {

                using (DiscountRulesCRUDService services = new DiscountRulesCRUDService())
                {

                    using (TaskRequestedCRUDService taskRequestedcrudService = new TaskRequestedCRUDService())
                    {

                        // On recupere les taches non terminees.
                        using (ITCLessOrEqualExpression critere1 = new ITCLessOrEqualExpression("ProcessStep", (int)TaskQueueStatus.Pending))
                        {
                            // Together with critere1, this selects ProcessStep <= Pending OR
                            // ProcessStep == Running. Any step value numerically at or below
                            // Pending is therefore treated as unfinished, so the order of the
                            // TaskQueueStatus values matters here.
                            using (ITCEqualExpression critere2 = new ITCEqualExpression("ProcessStep", (int)TaskQueueStatus.Running))
                            {
                                using (ITCOrJunction jonc = new ITCOrJunction())
                                {
                                    jonc.Add(critere1);
                                    jonc.Add(critere2);

                                    // An empty list skips all remote calls, and the method falls
                                    // through to the final OK result.
                                    IList<IDataTaskRequested> taskRequestedIList = taskRequestedcrudService.Select(identity, jonc);
                                    if (taskRequestedIList.Count > 0)
                                    {

                                        // 1-based position shown in the progress text. It advances
                                        // only in whichever progress branch runs, so with no
                                        // worker and no scheduler display it stays at 1.
                                        int cpt = 1;

                                        using (ProxyAdminServices srv = new ProxyAdminServices())
                                        {

                                            // Counter2 tracks tasks. Counter1 is reset further
                                            // down for the inner steps of one task, either reset
                                            // batches or error IDs.
                                            progInfos.SetMaxCounter2(taskRequestedIList.Count);

                                            foreach (IDataTaskRequested data in taskRequestedIList)
                                            {

                                                if (backgroundWorker != null)
                                                {

                                                    progInfos.CurrentCounter2AddStep(1);
                                                    // For the third of five tasks, the title ends with "
                                                    // 3/5". The post-increment moves cpt on to the next
                                                    // task.
                                                    progInfos.TiltleCounter2 = SR.UpdateDiscountRuleProcessInProgress + STRUtils.Format(" {0}/{1}", cpt++, taskRequestedIList.Count);

                                                    // On informe l'utilisateur de l'avancement.
                                                    backgroundWorker.ReportProgress(0, progInfos);

                                                    // Cancellation is checked once per task, before its
                                                    // remote lookup. It ends the run with an OK result
                                                    // carrying the cancelled message, and the tasks not
                                                    // yet handled keep their stored state.
                                                    if (backgroundWorker.CancellationPending)
                                                        return ResultServiceHelper.FormatNewResultOK(SR.TaskCanceled);

                                                }
                                                else
                                                    if (scheduler && InnerServicesHelper.ViewEventsService != null && _DisplayRunningTasks)
                                                        InnerServicesHelper.ViewEventsService.UpdateDiscountRuleProcessOnProgress(STRUtils.Format("{0}/{1}", cpt++, taskRequestedIList.Count));

                                                // On recupère les infos sur la tache asécuter.
                                                if (data.ValnetiaId > 0)
                                                {

                                                    // Tasks with ValnetiaId zero or below are never
                                                    // looked up and keep their stored step. The entity
                                                    // sent carries only the id of the queue entry to
                                                    // fetch.
                                                    using (ITaskQueueEntity taskQueueEntity = new TaskQueueEntity())
                                                    {

                                                        taskQueueEntity.OxId = data.ValnetiaId;
                                                        IDataResult<ITaskQueueEntity> dataResult = srv.GetTaskQueueInfos(identity, taskQueueEntity);

                                                        // A returned step of 666 counts as an error even
                                                        // when the call itself succeeded. The null checks
                                                        // keep a missing Data or ProcessStep from being
                                                        // read.
                                                        bool taskQueueError = dataResult.Data != null && dataResult.Data.ProcessStep != null && dataResult.Data.ProcessStep == 666;

                                                        if (dataResult.IsError || taskQueueError)
                                                        {

                                                            string errorList;

                                                            // Only subcode 1002 or a 666 step starts the reset
                                                            // of sent rules. Other lookup errors just record the
                                                            // error on the task.
                                                            if (dataResult.StatusSubCode == 1002 || taskQueueError)
                                                            {

                                                                //On réinitialise les enregistrements deja envoyés pour permettre de les renvoyer.

                                                                using (ITCEqualExpression critereAccount = new ITCEqualExpression("AccountsId", identity.AccountId))
                                                                {

                                                                    using (ITCEqualExpression critereProcess = new ITCEqualExpression("ProcessID", data.ProcessID))
                                                                    {

                                                                        using (ITCNotNullExpression critereUploaded = new ITCNotNullExpression("Uploaded"))
                                                                        {

                                                                            // Matches rules of the current account and this
                                                                            // task's process that are still marked as uploaded.
                                                                            ITCAndJunction jonc2 = new ITCAndJunction();
                                                                            jonc2.Add(critereAccount);
                                                                            jonc2.Add(critereProcess);
                                                                            jonc2.Add(critereUploaded);

                                                                            // Number of 100-row batches the reset is expected to
                                                                            // need, used as the maximum for counter1. For
                                                                            // example, 250 matching rules give Ceiling(2.5) = 3.
                                                                            decimal nbTopIntegrationRestantes = Math.Ceiling(services.Count((ITCAndJunction)jonc2) / (decimal)100);
                                                                            progInfos.SetMaxCounter1((int)nbTopIntegrationRestantes);

                                                                            // Reused as a running batch number for the reports
                                                                            // inside the loop.
                                                                            nbTopIntegrationRestantes = 0;

                                                                            // The count uses Uploaded (mapped to the SentToValnetia
                                                                            // column) and AccountsId, while the reset clears
                                                                            // SentToValnetia by ProcessID only. The loop ends
                                                                            // when these resets bring the count to zero.
                                                                            while (services.Count(jonc2) != 0)
                                                                            {
                                                                                // The batch number 1, 2, 3... is passed as the
                                                                                // progress percentage value, while progInfos carries
                                                                                // the counters.
                                                                                if (backgroundWorker != null) backgroundWorker.ReportProgress((int)++nbTopIntegrationRestantes, progInfos);
                                                                                UpdateTOP100DiscountRule(data.ProcessID);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            // The list starts with a single space, and each
                                                            // non-blank message is added followed by CRLF. Two
                                                            // messages "A" and "B" give " A\r\nB\r\n".
                                                            errorList = " ";
                                                            //Remontée de Erreur
                                                            if (dataResult.Data != null && dataResult.Data.Errors != null)
                                                            {
                                                                foreach (IErrorEntity erreur in dataResult.Data.Errors)
                                                                {
                                                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(erreur.Message))
                                                                    {
                                                                        //On retransforme les erreurs en string
                                                                        errorList = errorList + erreur.Message + "\r\n";
                                                                    }
                                                                }
                                                            }

                                                            // For a 666 step, the text is the general error
                                                            // label followed by the collected messages. For a
                                                            // failed call, it is dataResult.ErrorDetails alone,
                                                            // and the collected list is not used.
                                                            data.ProcessStepTxt = taskQueueError ? SR.GeneralError + errorList : dataResult.ErrorDetails;
                                                            // The task is stored with the same 666 value that is
                                                            // tested when reading the remote step.
                                                            data.ProcessStep = 666;

                                                            // A failed task update ends the whole run and
                                                            // returns that result. Tasks handled earlier keep
                                                            // their updates.
                                                            IDataResult<int> res = taskRequestedcrudService.Update(data);

                                                            if (res.IsError)
                                                                return res;

                                                        }
                                                        else if (dataResult.Data != null && dataResult.Data.ProcessStep != null && data.ProcessStep != dataResult.Data.ProcessStep.Value)
                                                        {

                                                            // Reached only when the lookup succeeded, the step
                                                            // is not 666, and the remote step differs from the
                                                            // stored one. Tasks whose step is unchanged are not
                                                            // written at all.
                                                            data.ProcessStep = dataResult.Data.ProcessStep.Value;

                                                            // A step value that matches no case still replaces
                                                            // ProcessStep, but ProcessStepTxt keeps its previous
                                                            // text.
                                                            switch (data.ProcessStep)
                                                            {
                                                                case (int)TaskQueueStatus.Pending:
                                                                    data.ProcessStepTxt = SR.Pending;
                                                                    break;
                                                                case (int)TaskQueueStatus.Succeeded:
                                                                    data.ProcessStepTxt = SR.Succeeded;
                                                                    break;
                                                                case (int)TaskQueueStatus.Running:
                                                                    data.ProcessStepTxt = SR.Running;
                                                                    break;
                                                                case (int)TaskQueueStatus.Failed:
                                                                    data.ProcessStepTxt = SR.Failed;
                                                                    break;
                                                                case (int)TaskQueueStatus.GeneralError:
                                                                    data.ProcessStepTxt = SR.GeneralError;
                                                                    break;
                                                            }

                                                            IDataResult<int> res = taskRequestedcrudService.Update(data);

                                                            if (res.IsError)
                                                            {
                                                                // A failed update with subcode 1002 is ignored and
                                                                // processing goes on to the error handling. Any
                                                                // other failure ends the run and returns that
                                                                // result.
                                                                if (res.StatusSubCode != 1002)
                                                                    return res;
                                                            }

                                                            // On enregistre les erreurs si il y en a
                                                            if (dataResult.Data.Errors != null && dataResult.Data.Errors.Length > 0)
                                                            {
                                                                // An exception thrown in this block is caught and
                                                                // discarded, and the loop moves on to the next task.
                                                                // An error result from a rule update still returns
                                                                // from the method.
                                                                try
                                                                {
                                                                    // The whole Errors array is serialized to XML text
                                                                    // for the log file.
                                                                    string errLogProduct = SerializationUtils.SaveXMLToStr(dataResult.Data.Errors.GetType(), dataResult.Data.Errors);

                                                                    //Determination du nom du fichier de log
                                                                    string filechoiceName = FilesUtils.ExtractFileNameSansExt(data.FileName);

                                                                    // When the first pass leaves a non-blank name, it
                                                                    // goes through ExtractFileNameSansExt a second time.
                                                                    // The result, with the account id, picks the log
                                                                    // file through Misc.DiscountRuleDataCSVLogFileName.
                                                                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(filechoiceName))
                                                                        filechoiceName = FilesUtils.ExtractFileNameSansExt(filechoiceName);

                                                                    // Create a file to write to.  
                                                                    System.IO.StreamWriter writer = System.IO.File.CreateText(WinCRUDServices.Helpers.Misc.DiscountRuleDataCSVLogFileName(identity.AccountId, filechoiceName));

                                                                    // File.CreateText creates or overwrites the file.
                                                                    // Each refresh that finds errors therefore replaces
                                                                    // the earlier log with the same name.
                                                                    writer.Write(errLogProduct);

                                                                    writer.Close();
                                                                    writer.Dispose();

                                                                    // Total number of source IDs across all errors, used
                                                                    // as the maximum for counter1. Two errors with 3 and
                                                                    // 4 IDs give 7.
                                                                    int cpt2 = 0;

                                                                    foreach (IErrorEntity erreur in dataResult.Data.Errors)
                                                                        cpt2 += erreur.SourceIDList.Length;

                                                                    progInfos.SetMaxCounter1(cpt2);

                                                                    // Restarts at zero to count the IDs processed, which
                                                                    // are reported one by one below.
                                                                    cpt2 = 0;

                                                                    foreach (IErrorEntity erreur in dataResult.Data.Errors)
                                                                    {

                                                                        if (!STRUtils.IsNullOrEmptyOrWhiteSpace(erreur.Message))
                                                                        {

                                                                            // Each ID in SourceIDList is taken as a discount
                                                                            // rule ID.
                                                                            foreach (int errEntityID in erreur.SourceIDList)
                                                                            {
                                                                                if (backgroundWorker != null) backgroundWorker.ReportProgress(++cpt2, progInfos);

                                                                                // sauvegarde de l'erreur dans les données exportées
                                                                                using (ITCEqualExpression critere = new ITCEqualExpression("ID", errEntityID))
                                                                                {

                                                                                    // Only the first matching rule is updated. An ID
                                                                                    // with no matching rule is skipped without error.
                                                                                    IList<IDataDiscountRules> drs = services.Select(identity, critere);

                                                                                    if (drs.Count > 0)
                                                                                    {

                                                                                        DataDiscountRules dataMod = (DataDiscountRules)drs[0];
                                                                                        // The error message is stored on the rule, and
                                                                                        // Uploaded is cleared in the same update.
                                                                                        dataMod.Error = erreur.Message;
                                                                                        dataMod.Uploaded = null;

                                                                                        res = services.Update(dataMod);

                                                                                        // The first failed rule update ends the run with its
                                                                                        // result, so later IDs and tasks are not handled.
                                                                                        if (res.IsError)
                                                                                            return res;
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                catch { }

                                                            }

                                                        }

                                                    }

                                                }

                                            }

                                        }


                                    }

                                }
                            }
                        }


                    }

                }

            }

            // Reached when the task list is empty or every selected task has been processed
            // without an error result.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion

    }
}
