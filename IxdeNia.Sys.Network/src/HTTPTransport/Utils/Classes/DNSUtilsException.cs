/*
 * Exception types for the DNS helpers, all rooted in DNSUtilsException, which derives from
 * ITCException. Each subclass fixes its own message, so callers tell the cases apart by type.
 */
namespace IxdeNia.Sys.Network.HTTPTransport.Utils.Classes
{
    using IxdeNia.Sys;
    using System;

    public class DNSUtilsEmailException : DNSUtilsException
    {
        private const string cst_Message = "Format d'email non valide!";

        public DNSUtilsEmailException()
            : base("Format d'email non valide!")
        {
        }

        public DNSUtilsEmailException(Exception _InnerException)
            : base("Format d'email non valide!", _InnerException)
        {
        }
    }

    public class DNSUtilsException : ITCException
    {
        /// <summary>
        /// Takes the message and inner exception from the Message and E members of the error
        /// arguments, so a null argument throws before the base constructor runs.
        /// </summary>
        public DNSUtilsException(ITCEventErrorsArgs Err)
            : base(Err.Message, Err.E)
        {
        }

        public DNSUtilsException(string _Message)
            : base(_Message)
        {
        }

        public DNSUtilsException(string _Message, Exception _InnerException)
            : base(_Message, _InnerException)
        {
        }
    }

    /// <summary>
    /// Raised by DNSUtils.ExtraireDomaineReel with whatever it caught as the inner exception,
    /// including its own validation exception.
    /// </summary>
    public class DNSUtilsExtraireDomaineException : DNSUtilsException
    {
        private const string cst_Message = "Domaine extrait non valide!";

        public DNSUtilsExtraireDomaineException()
            : base("Domaine extrait non valide!")
        {
        }

        public DNSUtilsExtraireDomaineException(Exception _InnerException)
            : base("Domaine extrait non valide!", _InnerException)
        {
        }
    }

    /// <summary>
    /// Raised by DNSUtils for a URL that is an empty but assigned string; DNSUtilsUrNullException
    /// carries the same message and covers the other case, so only the type separates them.
    /// </summary>
    public class DNSUtilsUrlEmptyException : DNSUtilsException
    {
        private const string cst_Message = "Url non renseigné!";

        public DNSUtilsUrlEmptyException()
            : base("Url non renseigné!")
        {
        }
    }

    public class DNSUtilsUrNullException : DNSUtilsException
    {
        private const string cst_Message = "Url non renseigné!";

        public DNSUtilsUrNullException()
            : base("Url non renseigné!")
        {
        }
    }
}
