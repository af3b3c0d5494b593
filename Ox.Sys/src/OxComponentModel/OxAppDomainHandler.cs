using System;

using IxdeNia.Sys.RegisterClasse.Classes;

using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Used by the dispatch wrappers to report a failure raised inside an overridden dispatch
    /// method, keeping the innermost cause as inner exception.
    /// </summary>
    [Serializable]
    public sealed class OxOverrideMethodAppDomainHandlerException : OxOverrideTypeException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        public OxOverrideMethodAppDomainHandlerException()
        {
        }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public OxOverrideMethodAppDomainHandlerException(String message)
            : base(message)
        {

        }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public OxOverrideMethodAppDomainHandlerException(String message, System.Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe OxOverrideMethodAppDomainHandlerException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        public OxOverrideMethodAppDomainHandlerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }

    /// <summary>
    /// UnauthorizedRegisterAppDomainHandlerSecurityException est utilisé pour gérer l'enregistrement non autorisé d'un handler de service.
    /// </summary>
    [Serializable]
    public class UnauthorizedRegisterAppDomainHandlerSecurityException : AppDomainHandlerRegisterException
    {
        /// <summary>
        /// Constructeur d'initialisation de la classe.
        /// </summary>
        public UnauthorizedRegisterAppDomainHandlerSecurityException()
        {
        }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec message d'exception.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        public UnauthorizedRegisterAppDomainHandlerSecurityException(String message)
            : base(message)
        {

        }

        /// <summary>
        /// Constructeur d'initialisation de la classe avec exceptions internes.
        /// </summary>
        /// <param name="message">Message d'exception.</param>
        /// <param name="inner">Exceptions internes.</param>
        public UnauthorizedRegisterAppDomainHandlerSecurityException(String message, System.Exception inner)
            : base(message, inner)
        {

        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe UnauthorizedRegisterAppDomainHandlerSecurityException à partir des données sérialisées.
        /// </summary>
        /// <param name="info">Interface d'initialisation.</param>
        /// <param name="context">Etablis le contexte.</param>
        protected UnauthorizedRegisterAppDomainHandlerSecurityException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }
    }
}
