/*
 * Exception thrown when a null field map is supplied, as AddChamp of the order-by map does. It
 * derives from ITCArgNullException, so handlers for that exception also catch it. Each constructor
 * passes its message, inner exception, error event arguments or serialization data straight to the
 * base.
 */
#region Using Directives

using System;
using System.Runtime.Serialization;


#endregion Using Directives

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <summary>
    /// Classe de l'exception pour ClassMapChamp null
    /// </summary>
    /// <DateCréation>24/03/2011</DateCréation>
    /// <DateModif>24/03/2011</DateModif>
    public class ITCMapChampNullException : ITCArgNullException
    {

        #region Constructeurs
        public ITCMapChampNullException( ITCEventErrorsArgs Err) : base(Err) { }

        public ITCMapChampNullException(string _Message)
            : base(_Message) { }

        public ITCMapChampNullException(string _Message
                       , Exception _InnerException)
            : base(_Message, _InnerException) { }

        public ITCMapChampNullException() { }

        protected ITCMapChampNullException(SerializationInfo info
                , StreamingContext context) : base(info, context) { }
        #endregion Constructeurs
    }
}
