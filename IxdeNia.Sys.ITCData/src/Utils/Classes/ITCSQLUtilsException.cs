/*
 * Serializable exception for SQL utility failures that forwards every constructor to
 * ITCFonctionsException. The two function-name overloads pass a function name and a message, with
 * or without an inner exception. The rest follow the standard exception constructor set.
 */
using IxdeNia.Sys.Utils.Classes;
using System;
using System.Runtime.Serialization;


namespace IxdeNia.Sys.ITCData.Utils.Classes
{
    [SerializableAttribute]
    public class ITCSQLUtilsException : ITCFonctionsException
    {

        #region Construction

        public ITCSQLUtilsException(string _FonctionName, string _Message, Exception _InnerException)
            : base(_FonctionName, _Message, _InnerException)
        { }
        public ITCSQLUtilsException(string _FonctionName, string _Message)
            : base(_FonctionName, _Message, null)
        { }
        #endregion

        public ITCSQLUtilsException() {  }
        public ITCSQLUtilsException(string message) : base(message) 
        { }
        public ITCSQLUtilsException(string message, Exception inner) : base(message, inner) 
        { }
        /// <summary>
        /// The protected info/context constructor lets the serializable exception be rebuilt when
        /// it is deserialised.
        /// </summary>
        protected ITCSQLUtilsException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context)
        { }
    }


     
}
