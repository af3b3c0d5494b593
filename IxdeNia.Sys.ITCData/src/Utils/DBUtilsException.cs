/*
 * Declares a serializable exception type deriving from ITCFonctionsException; its four
 * constructors pass their arguments unchanged to the base, including the protected one used during
 * deserialization.
 */
using System;
using System.Data.Common;

using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Utils
{
    [Serializable]
    public class DBUtilsException : ITCFonctionsException
    {
        public DBUtilsException() : base() { }
        public DBUtilsException(string message) : base(message) { }
        public DBUtilsException(string message, Exception inner) : base(message, inner) { }
        protected DBUtilsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    };
}
