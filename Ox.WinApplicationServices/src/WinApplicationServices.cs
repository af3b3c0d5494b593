namespace Ox.WinApplicationServices
{
    using Ox.CRUDServices.Helpers;
    using Ox.Sys.OxSecurity;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Entity.Services;
    using System.Threading;

    #region WinApplicationServices 

    /// <summary>
    /// Base de service applicatif avec outils de gestion d'ouverture et de fermeture de session..
    /// </summary>
    /// <remarks>
    /// <para>
    /// <b>En charge de fournir les primatives utiles pour tout service s'exécutant sous Windows.</b>
    /// </para>
    /// </remarks>
    public abstract class WinApplicationServices : BaseApplicationService
    {

        #region Static

        #region Public

        /// <summary>
        /// Met fin à une transaction.
        /// </summary>
        /// <param name="identity">Indentité de l'utilisateur</param>
        public static void AbortSession(IWSIdentity identity)
        {
            SessionHelper.AbortSession(identity);
        }


        /// <summary>
        /// Met fin à la transaction en cours
        /// </summary>
        /// <param name="identity">Paramètre d'identification</param>
        public static void EndSession(IWSIdentity identity)
        {
            SessionHelper.EndSession(identity);
        }


        /// <summary>
        /// Démarre la session courante
        /// </summary>
        /// <param name="identity">Paramètre d'identification</param>
        public static void StartSession(IWSIdentity identity)
        {
            SessionHelper.StartSession(identity);
        }

        /// <summary>
        /// Démarre une session avec ou sans transaction
        /// </summary>
        /// <param name="identity">Paramètre d'identification</param>
        /// <param name="isolation">Type d'isolation de la transaction</param>
        protected internal static void StartSession(IWSIdentity identity, TransactionIsolation isolation)
        {
            // Waits, yielding the processor, until the helper reports no session started, so a session
            // is never begun over another one; the loop only exits once another
            // thread ends the current session.
            var spinner = new SpinWait();
            while (SessionHelper.SessionStarted)
            {
                spinner.SpinOnce();
            }
            // Reached only after the wait above, so the isolation level applies to a fresh
            // session.
            SessionHelper.StartSession(identity, isolation);
        }

        /// <summary>
        /// Démarre une session CRUD. Elle peut-être démarrée avec ou sans transaction, si isTransaction vaut VRAI les instruction non Saved déclenche la transaction en cours
        /// </summary>
        /// <param name="identity">Indentité de l'utilisateur</param>
        /// <param name="startTransaction">
        /// <list type="bullet">
        /// <item>- VRAI si on souhaite démarrer avec une transaction (l'instruction SAVE valide)</item>
        /// <item>- FAUX si on souhaite démarrer avec une transaction dégradée (l'instruction SAVE ne fait rien)</item>
        /// </list>
        /// </param>
        public static void StartSession(IWSIdentity identity, bool startTransaction)
        {
            // Same wait as the isolation overload: no new session starts while
            // SessionHelper.SessionStarted is true.
            var spinner = new SpinWait();
            while (SessionHelper.SessionStarted)
            {
                spinner.SpinOnce();
            }
            // When startTransaction is false, the session runs in a degraded transaction mode
            // where SAVE does nothing.
            SessionHelper.StartSession(identity, startTransaction);
        }

        /// <summary>
        /// Returns the result the helper holds for this identity's session.
        /// </summary>
        protected static Ox.Sys.OxServices.Contracts.IResult Result(IWSIdentity identity)
        {
            return SessionHelper.Result(identity);
        }
        
        /// <summary>
        /// Reports whether the helper holds an error state for this identity's session.
        /// </summary>
        protected static bool IsError(IWSIdentity identity)
        {
            return SessionHelper.IsError(identity);
        }
        #endregion
        #endregion
    }
    #endregion
}
