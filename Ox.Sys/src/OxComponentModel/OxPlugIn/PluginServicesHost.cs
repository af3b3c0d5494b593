/*
 * Keeps a registry of plug-in services keyed by name in a single lazily created instance, and fans
 * calls out to them. Bulk operations loop over every registered service. Per-connector operations
 * look the name up in lower case first, then in upper case. Services that also implement
 * ISimplifiedPluginService are recorded in a second dictionary, which serves settings, connection
 * tests, operation runs, scheduler start and connector state. Both dictionaries are emptied before
 * each identity change, so services must be added again afterwards. Per-connector calls catch
 * exceptions and return false, null, an error result or an error list instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

using System.Security;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// A singleton which host PluginServices;
    /// It ensures only one instance of pluginServices in an application;
    /// unlike when using static, the singleton can be passed safely to another appdomain; 
    /// </summary>
    public class PluginServicesHost : MarshalByRefObject
    {
        private static PluginServicesHost instance;
        private static readonly object mylock = new object();

        /// <summary>
        /// Every read takes mylock, even after the instance exists. The lock stops two first
        /// callers from each building a host and each subscribing to BeforeIdentityChanged.
        /// </summary>
        public static PluginServicesHost Instance
        {
            get
            {
                lock (mylock)
                {
                    if (instance == null)
                    {
                        instance = new PluginServicesHost();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Keys are stored exactly as Add receives them, while per-connector lookups try only the
        /// all-lower-case and all-upper-case forms of the name. A key registered as "MyConn" is
        /// therefore never found by those methods, whatever case the caller passes.
        /// </summary>
        Dictionary<string, IPluginService> listOfPluginServices = new Dictionary<string, IPluginService>();
        /// <summary>
        /// Returns the live dictionary itself, so entries added or removed through it bypass Add
        /// and are not reflected in the simplified dictionary.
        /// </summary>
        public Dictionary<string, IPluginService> ListOfPluginServices { get { return listOfPluginServices; } }

        //Liste des services simplifiés
        Dictionary<string, ISimplifiedPluginService> listOfSimplifiedPluginServices = new Dictionary<string, ISimplifiedPluginService>();

        private PluginServicesHost()
        {
            // The handler is attached to a static event and is never detached, so the host stays
            // reachable for as long as that event source does.
            Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.BeforeIdentityChanged += new OxIdentityChangedHandler(OxSecurityPrincipal_BeforeIdentityChanged);
        }

        /// <summary>
        /// Both the full list and the simplified list are emptied here, so no service stays
        /// registered across an identity change.
        /// </summary>
        private void OxSecurityPrincipal_BeforeIdentityChanged(object sender, IOxIdentityChangedArgs args)
        {
            listOfPluginServices.Clear();
            listOfSimplifiedPluginServices.Clear();
        }

        public void Add(string name, IPluginService serviceCrud)
        {
            // Removing first and then adding replaces an existing entry, where a plain
            // Dictionary.Add would throw on the duplicate key. A null name makes ContainsKey throw
            // ArgumentNullException.
            if (listOfPluginServices.ContainsKey(name))
            {
                listOfPluginServices.Remove(name);
            }
            listOfPluginServices.Add(name, serviceCrud);

            //Traiter le cas d'un Simplified plugin service
            if (serviceCrud is ISimplifiedPluginService)
            {
                // The simplified entry is replaced the same way, so adding a simplified service
                // again under the same name updates both dictionaries together.
                if (listOfSimplifiedPluginServices.ContainsKey(name))
                {
                    listOfSimplifiedPluginServices.Remove(name);
                }
                listOfSimplifiedPluginServices.Add(name, (ISimplifiedPluginService)serviceCrud);
            }
        }



        /// <summary>
        /// Returns the number of services asked to delete their export settings, not a count of
        /// deleted settings: three registered services give 3 whatever each one removed. An
        /// exception from any service stops the loop and propagates to the caller, and the
        /// remaining services are skipped.
        /// </summary>
        public int DeleteAllSettings(IWSIdentity identity)
        {
            int nbSettings = 0;
            foreach (IPluginService service in listOfPluginServices.Values)
            {
                service.DeleteExportSettings(identity);
                nbSettings++;
            }
            return nbSettings;
        }

        /// <summary>
        /// Sums GetTasksCount over every registered service; services reporting 2 and 3 give 5, and
        /// an empty registry gives 0.
        /// </summary>
        public int GetCoutAllTask()
        {
            int countTask = 0;
            foreach (IPluginService service in listOfPluginServices.Values)
            {
                countTask = countTask + service.GetTasksCount();
            }
            return countTask;
        }

        /// <summary>
        /// On dévalide le ou les schedulers actif
        /// </summary>
        public void DisableAllInactiveSchedulers()
        {
            // Calls WaitAndStopScheduler once per service and ignores the boolean it returns,
            // unlike WaitAndStopAllSchedulers, which repeats until every service returns true.
            foreach (IPluginService service in listOfPluginServices.Values)
            {
                service.WaitAndStopScheduler();
            }
        }

        /// <summary>
        /// Polls every service until all of them return true from WaitAndStopScheduler in the same
        /// pass, sleeping 3 seconds between passes. If one service returns false, then false, then
        /// true, the method returns after three passes and two sleeps, about 6 seconds. A service
        /// that never returns true keeps the calling thread blocked, and an empty registry returns
        /// after one pass.
        /// </summary>
        public void WaitAndStopAllSchedulers()
        {
            bool isProcessing = true;

            while (isProcessing)
            {
                // The flag is reset before each pass so that only the current pass decides whether
                // another is needed; services that returned true earlier are still called again.
                isProcessing = false;
                foreach (IPluginService service in listOfPluginServices.Values)
                {
                    if (!service.WaitAndStopScheduler())
                    {
                        isProcessing = true;
                    }
                }

                if (isProcessing)
                {
                    Thread.Sleep(3000);
                }
            }
        }

        /// <summary>
        /// Forwards both flags unchanged to each service's StopImmediateScheduler; disposing
        /// defaults to false. An exception from one service stops the loop for the rest.
        /// </summary>
        public void ForceStopAllSchedulers(bool activeScheduler, bool disposing = false)
        {
            foreach (IPluginService service in listOfPluginServices.Values)
            {
                service.StopImmediateScheduler(activeScheduler, disposing);
            }
        }

        public void EnableSchedulers()
        {
            // Re-enables the scheduler of every registered service, with no check of its current
            // state.
            foreach (IPluginService service in listOfPluginServices.Values)
            {
                service.EnableScheduler();
            }
        }

        /// <summary>
        /// Pour forcer l'arret immédiat d'un scheduler
        /// </summary>
        public Boolean StopImmediateTaskScheduler(string connectorName, string taskName)
        {
            // Returns true only when a service was found and its call completed. A null or empty
            // connector name, an empty registry, a name found in neither case, or any exception
            // from the service gives false.
            try
            {
                // The IsNullOrEmpty test runs before ToLower is called, so a null name returns
                // false here instead of throwing.
                if (listOfPluginServices != null && listOfPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    // Lower case wins: if both "abc" and "ABC" are registered, a call with "Abc"
                    // reaches the "abc" service. ToLower and ToUpper use the current culture, so
                    // the forms that are tried can vary with it.
                    if (listOfPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        listOfPluginServices[connectorName.ToLower()].StopImmediateTaskScheduler(taskName);
                        return true;
                    }
                    else if (listOfPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        listOfPluginServices[connectorName.ToUpper()].StopImmediateTaskScheduler(taskName);
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Permet de vider la liste des scripts installés.
        /// </summary>
        public void ClearInstalledScriptsList(string connectorName)
        {
            // Does nothing when the connector is not found and discards any exception, so the
            // caller cannot tell whether the list was cleared.
            try
            {
                if (listOfPluginServices != null && listOfPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        listOfPluginServices[connectorName.ToLower()].ClearInstalledScriptsList();
                    }
                    else if (listOfPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        listOfPluginServices[connectorName.ToUpper()].ClearInstalledScriptsList();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Arrêter tous les Scheduler
        /// </summary>
        public void StopImmediateAllTasksScheduler(string connectorName)
        {
            // Same lookup and silent failure as ClearInstalledScriptsList; this overload stops
            // every task of one connector, while StopImmediateTaskScheduler stops a single named
            // task and reports the outcome.
            try
            {
                if (listOfPluginServices != null && listOfPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        listOfPluginServices[connectorName.ToLower()].StopImmediateAllTasksScheduler();
                    }
                    else if (listOfPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        listOfPluginServices[connectorName.ToUpper()].StopImmediateAllTasksScheduler();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks only in the simplified dictionary, so a connector added with a service that is not
        /// ISimplifiedPluginService gets the generic error. An exception produces an error carrying
        /// its message, while a connector that is not found produces NewError() with no message.
        /// </summary>
        public IResult SaveSimpleSettings(string connectorName, SharedSettings settings)
        {
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].SaveSimpleSettings(settings);
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].SaveSimpleSettings(settings);
                    }
                }
            }
            catch (Exception ex)
            {
                return ResultServiceHelper.NewError(ex.Message);
            }

            return ResultServiceHelper.NewError();
        }

        /// <summary>
        /// A null result means either that the connector was not found or that loading threw, and
        /// the caller cannot tell the two apart; type and loadGenericSettings are passed on
        /// unchanged.
        /// </summary>
        public SharedSettings LoadSimpleSettings(string connectorName, int type, bool loadGenericSettings = true)
        {
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].LoadSimpleSettings(type, loadGenericSettings);
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].LoadSimpleSettings(type, loadGenericSettings);
                    }
                }
            }
            catch
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Same lookup and error results as SaveSimpleSettings: an error with the exception's
        /// message on failure, and a bare error when no simplified connector matches.
        /// </summary>
        public IResult TestConnection(string connectorName, SharedSettings settings)
        {
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].TestConnection(settings);
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].TestConnection(settings);
                    }
                }
            }
            catch (Exception ex)
            {
                return ResultServiceHelper.NewError(ex.Message);
            }

            return ResultServiceHelper.NewError();
        }

        //Ajouté du module BigData.
        //A utiliser pour vérifier si le module BigData est bien activé avant de tenter de charger les données de la synthèse.
        public bool TestValidationConfigurationConnecteur(string connectorName, int accountId)
        {
            // False covers three cases: a connector that is not found, a validation that returns
            // false, and any exception.
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].TestValidationConfigurationConnecteur();
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].TestValidationConfigurationConnecteur();
                    }
                }
            }
            catch
            {
                return false;
            }

            return false;
        }

        public IList<IResult> ExecuteProductOperations(string connectorName, IOxBackgroundWorker bkgWorker)
        {
            // On success the service's own list is returned as is. An exception gives the local
            // list holding one formatted error. A connector that is not found gives an empty list,
            // which looks the same as a service that returned no results.
            List<IResult> results = new List<IResult>();
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].ExecuteProductOperations(bkgWorker);
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].ExecuteProductOperations(bkgWorker);
                    }
                }
            }
            catch (Exception ex)
            {
                results.Add(ResultServiceHelper.FormatNewError(ex.Message));
            }
            return results;
        }

        public IList<IResult> ExecuteUserOperations(string connectorName, IOxBackgroundWorker bkgWorker)
        {
            // Same lookup and error handling as ExecuteProductOperations, applied to user
            // operations.
            List<IResult> results = new List<IResult>();
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].ExecuteUserOperations(bkgWorker);
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].ExecuteUserOperations(bkgWorker);
                    }
                }
            }
            catch (Exception ex)
            {
                results.Add(ResultServiceHelper.FormatNewError(ex.Message));
            }
            return results;
        }

        public IList<IResult> ExecuteOrderOperations(string connectorName, IOxBackgroundWorker bkgWorker)
        {
            // Same lookup and error handling as ExecuteProductOperations, applied to order
            // operations.
            List<IResult> results = new List<IResult>();
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].ExecuteOrderOperations(bkgWorker);
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].ExecuteOrderOperations(bkgWorker);
                    }
                }
            }
            catch (Exception ex)
            {
                results.Add(ResultServiceHelper.FormatNewError(ex.Message));
            }
            return results;
        }

        public void StartImmediateScheduler(string connectorName, SharedConnectorState settings, IOxBackgroundWorker oxExecutionOperationsScheduledBackgroundWorker)
        {
            List<IResult> results = new List<IResult>();
            // Any exception is caught and does not reach the caller, and a connector that is not
            // found is also silent, so the caller gets no signal that the scheduler did not start.
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        listOfSimplifiedPluginServices[connectorName.ToLower()].StartImmediateScheduler(settings, oxExecutionOperationsScheduledBackgroundWorker);
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        listOfSimplifiedPluginServices[connectorName.ToUpper()].StartImmediateScheduler(settings, oxExecutionOperationsScheduledBackgroundWorker);
                    }
                }
            }
            catch (Exception ex)
            {
                results.Add(ResultServiceHelper.FormatNewError(ex.Message));
            }
        }

        /// <summary>
        /// Returns the connector's state from its simplified service, or null when the connector is
        /// not found or loading throws.
        /// </summary>
        public SharedConnectorState LoadConnectorState(string connectorName)
        {
            List<IResult> results = new List<IResult>();
            try
            {
                if (listOfSimplifiedPluginServices != null && listOfSimplifiedPluginServices.Count > 0 && !string.IsNullOrEmpty(connectorName))
                {
                    if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToLower()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToLower()].LoadConnectorState();
                    }
                    else if (listOfSimplifiedPluginServices.ContainsKey(connectorName.ToUpper()))
                    {
                        return listOfSimplifiedPluginServices[connectorName.ToUpper()].LoadConnectorState();
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }
    }
}
