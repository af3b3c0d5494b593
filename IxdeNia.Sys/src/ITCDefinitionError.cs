using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys {
    /// <summary>
    /// Définit les erreurs liées à une exception, méthode générique de gestion des erreurs afin de
    /// renvoyer à l'utilisateur une interface propre et détaillé de l'erreur indépendamment du point
    /// de levée de l'erreur.
    /// </summary>
    [Serializable]
    public sealed class ITCDefinitionError : AbstractDefinitionError {
        /// <summary>
        /// Set to -1 by every constructor that does not take an explicit code.
        /// </summary>
        private Int32 code;

        private Exception _InnerException;

        private string detailError;


        /// <summary>
        /// Retourne l'exception reliée.
        /// </summary>
        public override Exception InnerException {
            get {
                return _InnerException;
            }
        }

        /// <summary>
        /// Retourne le code d'erreur associé <seealso cref="IITCDefinitionError.Code"/>.
        /// </summary>
        public override Int32 Code {
            get { return code; }
        }

        /// <summary>
        /// Retourne le détail de l'erreur associé <seealso cref="IITCDefinitionError.DetailException"/>.
        /// </summary>
        public override String DetailException {
            get { return detailError; }
        }

        /// <summary>
        /// Initialise l'erreur associé a l'exception <seealso cref="Exception"/> levée, ainsi que l'erreur interne <seealso cref="Exception"/>
        /// à cette dernière. Ainsi que le code d'erreur <seealso cref="Code"/> et le détail de l'erreur <paramref name="details"/>
        /// </summary>
        /// <param name="error">Exception levée</param>
        /// <param name="innerException">Erreur interne</param>
        /// <param name="code">Code de l'Erreur</param>
        /// <param name="details">Détails de l'Erreur</param>
        public ITCDefinitionError(Exception error, Exception innerException, Int32 code, String details)
            : base(error) {
            // Neither innerException nor details is checked, so either one may be null here.
            _InnerException = innerException;
            detailError = details;
            this.code = code;
        }

        /// <summary>
        /// Initialise l'erreur associé à l'exception <seealso cref="Exception"/> levée, ainsi que l'erreur interne <seealso cref="Exception"/>
        /// à cette dernière. 
        /// Le détail d'erreur est construit à partir des détails de <paramref name="innerException"/> => <seealso cref="ErreursUtils.ExceptionToString"/>
        /// </summary>
        /// <param name="error">Exception levée</param>
        /// <param name="innerException">Erreur interne</param>
        public ITCDefinitionError(Exception error, Exception innerException)
            : base(error) {
            _InnerException = innerException;
            // Details are computed from innerException, which must not be null for this
            // constructor.
            detailError = _InnerException.ExceptionToString();
            code = -1;
        }

        /// <summary>
        /// Initialise l'erreur associé à l'exception <seealso cref="Exception"/> levée, ainsi que l'erreur interne <seealso cref="Exception"/>
        /// à cette dernière (<seealso cref="ErreursUtils.FindInnerException"/>). 
        /// Le détail d'erreur est construit à partir des détails de l'erreur interne => <seealso cref="ErreursUtils.ExceptionToString"/>
        /// </summary>
        /// <param name="error">Exception levée</param>
        public ITCDefinitionError(Exception error)
            : base(error) {
            // Error is already set by the base constructor, so the inner exception is searched
            // from the non-null error.
            _InnerException = Error.FindInnerException();
            // The details describe the exception that was found, not the outer error.
            detailError = _InnerException.ExceptionToString();
            code = -1;
        }

        /// <summary>
        /// Retourne le message de l'erreur "Message" de l'exception interne <seealso cref="InnerException"/>.
        /// </summary>
        public override String ErrorMessage {
            // Throws when InnerException is null, which can happen through the four-argument
            // constructor.
            get { return InnerException.Message; }
        }


    }
}
