/*
 * Exception derived from ITCException. It offers only message and message-plus-inner constructors,
 * so it is always created with a message.
 */
#region Using Directives

using System;

#endregion Using Directives

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <summary>
    /// Exception de l'assistant de génération de code SQL
    /// </summary>
    public class ITCOrderByMapsDupliqueException : ITCException
    {
        #region Constructeurs
        public ITCOrderByMapsDupliqueException(string _Message)
            : base(_Message) { }

        public ITCOrderByMapsDupliqueException(string _Message
                       , Exception _InnerException)
            : base(_Message, _InnerException) { } 
        #endregion
    }
}
