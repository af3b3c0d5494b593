/*
 * Event arguments for a failed SQL call. They carry the calling function's name, the command and
 * the exception. IsException starts true and any handler may change it.
 */
namespace IxdeNia.Sys.ITCData.ManagerDrivers.Classes
{
    using System;
    using Sys.Utils;
    using Data.ExpertSQL.Interfaces;
    public class ITCErreurSQLArgs : ITCEventArgs
    {
        private readonly string fonctionName;
        private readonly IITCSQLCommande commande;
        private readonly Exception erreur;

        public string FonctionName
        {
            get
            {
                return fonctionName;
            }
        }

        public IITCSQLCommande Commande
        {
            get
            {
                return commande;
            }
        }

        public Exception Erreur
        {
            get
            {
                return erreur;
            }
        }



        #region IsException
        /// <summary>
        /// Defaults to true. The setter lets an event handler change the value after the event is
        /// raised.
        /// </summary>
        private bool isException = true;
        public bool IsException
        {
            get
            {
                return isException;
            }
            set
            {
                isException = value;
            }
        }


        #endregion

        public string StringToErreur()
        {
            // Formatting is delegated to ErreursUtils, so the text depends on that helper and on
            // the stored exception.
            return ErreursUtils.ExceptionToString(erreur);
        }
        /// <summary>
        /// Internal, so only code in this assembly raises these arguments. The arguments are stored
        /// without null checks.
        /// </summary>
        internal ITCErreurSQLArgs(string name, IITCSQLCommande commande, Exception err)
        {
            this.commande = commande;
            erreur = err;
            fonctionName = name;

        }
    }
}
