using System;
using System.ComponentModel;

using IxdeNia.Sys.ComposantModel;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Class proxy redéfinissant le BackgroundWorker.
    /// </summary>
    /// <remarks>
    /// <p>BackgroundWorker permet d'exécuter une opération sur un thread dédié. Pour lancer une opération de
    ///  longue durée, appelez <see cref="RunWorkerAsync()"/>. Pour annuler une opération en attente, 
    ///  appelez <see cref="CancelAsync()"/>.
    /// </p>
    /// <p>
    /// Pendant que votre opération de longue durée s’exécute en arrière-plan, votre 
    /// thread d'interface utilisateur interagit normalement avec l’utilisateur.Lorsque l'opération
    /// est terminée, les événements <see cref="ProgressChanged"/> et <see cref="RunWorkerCompleted"/> vous permettent 
    ///  de récupérer le résultat de l’opération et d’interagir avec l’interface utilisateur.
    /// </p>
    /// </remarks>
    [Serializable()]
    [ToolboxItem(false)]
    public class OxBackgroundWorker : ITCBackgroundWorker, IOxBackgroundWorker, IITCBackgroundWorker
    {
        /// <summary>
        /// Cycle de vie des opérations BackgroundWorker.
        /// </summary>
        /// <param name="userSuppliedState">Etat défini par l'utilisateur</param>
        /// <returns>asynchrone d'opération.AsyncOperation</returns>
        [System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags = System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        protected sealed override System.ComponentModel.AsyncOperation NewAsyncOperation(Object userSuppliedState)
        {
            // Uses the domain-wide operation manager when one is set, so progress and completion
            // callbacks go through its context; otherwise the default BackgroundWorker behaviour
            // applies.
            if (OxAppDomainManager.OxAsyncOperationManager != null)
            {
                return OxAppDomainManager.OxAsyncOperationManager.CreateOperation(userSuppliedState);
            }

            return base.NewAsyncOperation(userSuppliedState);
        }

        /// <summary>
        /// Obtient la valeur indiquant si l'application a demandé l'annulation de l'opération.
        /// </summary>
        bool IITCBackgroundWorker.CancellationPending
        {
            // Explicit interface members expose the protected or base members of the worker
            // through the interface without widening the public surface.
            get
            {
                return base.CancellationPending;
            }
        }

        /// <summary>
        /// Signale la progression de l'opération.
        /// </summary>
        /// <param name="percentProgress">Pourcentage de progression.</param>
        void IITCBackgroundWorker.ReportProgress(int percentProgress)
        {
            base.ReportProgress(percentProgress);
        }

        /// <summary>
        /// Signale la progression de l'opération avec un état défini par l'utilisateur.
        /// </summary>
        /// <param name="percentProgress">Pourcentage de progression.</param>
        /// <param name="userState">Etat défini par l'utilisateur.</param>
        void IITCBackgroundWorker.ReportProgress(int percentProgress, Object userState)
        {
            base.ReportProgress(percentProgress, userState);
        }

        /// <summary>
        /// Attend la fin de l'opération pendant un délai donné.
        /// </summary>
        /// <param name="millisecondsTimeOut">Délai d'attente en millisecondes.</param>
        /// <returns>Retourne true si l'opération s'est terminée dans le délai, sinon false.</returns>
        bool IITCBackgroundWorker.Join(int millisecondsTimeOut)
        {
            // Forwards the bounded wait; the result says whether the operation ended within the
            // delay.
            return base.Join(millisecondsTimeOut);
        }

        /// <summary>
        /// Attend la fin de l'opération.
        /// </summary>
        void IITCBackgroundWorker.Join()
        {
            base.Join();
        }
    }
}
