/*
 * Exception for the string utilities that carries the failing function's name through
 * ITCFonctionsException; each constructor only forwards its arguments to the base.
 */
using System;

namespace IxdeNia.Sys.Utils.Classes
{
    [Serializable()]
    public class StrUtilsException : ITCFonctionsException
    {
        public StrUtilsException(string _FonctionName, string _Message, Exception _InnerException)
            : base(_FonctionName, _Message, _InnerException)
        {
        }
        /// <summary>
        /// Passes a null inner exception, leaving InnerException null.
        /// </summary>
        public StrUtilsException(string _FonctionName, string _Message)
            : base(_FonctionName, _Message, null)
        {
        }
        public StrUtilsException() { }
        public StrUtilsException(string message) : base(message) { }
        public StrUtilsException(string message, Exception inner) : base(message, inner) { }
        protected StrUtilsException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

}
