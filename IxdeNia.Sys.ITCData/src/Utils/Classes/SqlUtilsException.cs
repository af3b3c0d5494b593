/*
 * Serializable exception derived from ITCFonctionsException whose constructors only forward to the
 * base. The function-name pair records which function failed, and the two-argument form passes a
 * null inner exception. The remaining overloads give the usual parameterless, message,
 * message-plus-inner and deserialisation forms.
 */
using IxdeNia.Sys.Utils.Classes;
using System;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Utils.Classes
{
    /// <summary>
    /// Exception générée par certaines méthodes de la class Common
    /// </summary>
   [SerializableAttribute]
    public class SqlUtilsException : ITCFonctionsException
    {
        #region Construction

        public SqlUtilsException(string _FonctionName, string _Message, Exception _InnerException)
            : base(_FonctionName, _Message, _InnerException)
        { }
        public SqlUtilsException(string _FonctionName, string _Message)
            : base(_FonctionName, _Message, null)
        { }
        #endregion
        public SqlUtilsException() {  }
        public SqlUtilsException(string message) : base(message) 
        { }
        public SqlUtilsException(string message, Exception inner) : base(message, inner) 
        { }
        /// <summary>
        /// Needed so the [Serializable] type can be restored from SerializationInfo.
        /// </summary>
        protected SqlUtilsException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context)
        { }
    }
}
