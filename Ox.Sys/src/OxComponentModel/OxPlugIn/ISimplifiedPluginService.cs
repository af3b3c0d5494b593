using System;
using System.Collections.Generic;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Inteface pour le plugIn de synchro qui ne gère pas de distinction CLI/SRV
    /// </summary>
    public interface ISimplifiedPluginService : IPluginService, IDisposable
    {
        #region Methods

        /// <summary>
        /// Sauvegarde les configuration
        /// </summary>
        /// <param name="settings">settings à sauvegarder</param>
        /// <returns></returns>
        IResult SaveSimpleSettings(SharedSettings settings);

        /// <summary>
        /// Charge les configuration
        /// </summary>
        /// <returns></returns>
        SharedSettings LoadSimpleSettings(Int32 type, Boolean loadGenericSettings = true);

        /// <summary>
        /// Test la connexion avec les setting spécifier
        /// </summary>
        /// <param name="settings">configuration à utiliser pour tester la connexion</param>
        /// <returns></returns>
        IResult TestConnection(SharedSettings settings);

        /// <summary>
        /// Valide la connexion en utilisant les paramêtres sauvegarder
        /// </summary>
        /// <returns></returns>
        Boolean TestValidationConfigurationConnecteur();

        #region execution

        /// <summary>
        /// Execution d'une operation pour les products
        /// </summary>
        /// <param name="oxExecutionOperationsBackgroundWorker"></param>
        /// <returns></returns>
        IList<IResult> ExecuteProductOperations(IOxBackgroundWorker oxExecutionOperationsBackgroundWorker);

        /// <summary>
        /// Execution d'une operation pour les users
        /// </summary>
        /// <param name="oxExecutionOperationsBackgroundWorker"></param>
        /// <returns></returns>
        IList<IResult> ExecuteUserOperations(IOxBackgroundWorker oxExecutionOperationsBackgroundWorker);

        /// <summary>
        /// Execution d'une operation pour les order
        /// </summary>
        /// <param name="oxExecutionOperationsBackgroundWorker"></param>
        /// <returns></returns>
        IList<IResult> ExecuteOrderOperations(IOxBackgroundWorker oxExecutionOperationsBackgroundWorker);

        /// <summary>
        /// Démarrer le scheduler
        /// </summary>
        /// <param name="schedulerSettings"></param>
        /// <param name="oxExecutionOperationsScheduledBackgroundWorker"></param>
        void StartImmediateScheduler(SharedConnectorState schedulerSettings, IOxBackgroundWorker oxExecutionOperationsScheduledBackgroundWorker);

        #endregion

        /// <summary>
        /// Ressortie le state du connecteur
        /// </summary>
        /// <returns></returns>
        SharedConnectorState LoadConnectorState();

        #endregion
    }

    /// <summary>
    /// Starts at 1, so a default 0 means no status has been set.
    /// </summary>
    public enum OperationStatus
    {
        InProgress = 1,
        Finish = 2,
        Cancel = 3,
        Error = 4,
        Executing = 5, DemoDataImported = 6, Pending = 7, Done = 8
    }
}
