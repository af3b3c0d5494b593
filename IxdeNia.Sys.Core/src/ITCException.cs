/*
 * Base exception of the library that can carry the ITCEventErrorsArgs describing a failure. Only
 * the constructor taking those args, or a subclass calling Set_EventErrorsArgs, fills Err.
 * Exceptions built from a message alone leave Err null.
 */
using System;
using System.Runtime.Serialization;

namespace IxdeNia.Sys
{
    /// <summary>
    /// Classe ITCException.
    /// </summary>
    [Serializable]
    public class ITCException : Exception
    {
        public const string ErrEventsUser = "Erreur dans l'évènement utilisateur";
        #region Properties
        /// <summary>
        /// Set through Set_EventErrorsArgs or by the ITCEventErrorsArgs constructor.
        /// </summary>
        private ITCEventErrorsArgs FErr;
        protected void Set_EventErrorsArgs(ITCEventErrorsArgs _Err)
        {
            FErr = _Err;
        }
        public ITCEventErrorsArgs Err
        {
            get { return FErr; }
        }
        #endregion Properties

        /// <summary>
        /// Err must not be null, since its Message and E are read before the body runs; they become
        /// this exception's message and inner exception.
        /// </summary>
        public ITCException(ITCEventErrorsArgs Err)
            : base(Err.Message, Err.E)
        {
            FErr = Err;
        }
        public ITCException(string _Message)
            : base(_Message)
        {
        }
        public ITCException(string _Message, Exception _InnerException)
            : base(_Message, _InnerException)
        {
        }
        public ITCException()
        {
        }
        protected ITCException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
