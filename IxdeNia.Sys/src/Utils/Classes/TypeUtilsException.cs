/*
 * Exception for the type utilities that carries the failing function's name through
 * ITCFonctionsException; each constructor only forwards its arguments to the base.
 */
using System;

namespace IxdeNia.Sys.Utils.Classes
{
    [Serializable()]
    public class TypeUtilsException : ITCFonctionsException
    {
        public TypeUtilsException(string _FonctionName, string _Message, Exception _InnerException)
            : base(_FonctionName, _Message, _InnerException)
        {
        }
        /// <summary>
        /// Passes a null inner exception, leaving InnerException null.
        /// </summary>
        public TypeUtilsException(string _FonctionName, string _Message)
            : base(_FonctionName, _Message, null)
        {
        }
        public TypeUtilsException() { }
        public TypeUtilsException(string message) : base(message) { }
        public TypeUtilsException(string message, Exception inner) : base(message, inner) { }
        protected TypeUtilsException(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
