/*
 * Exception types thrown by the list query class, with a subtype used when an order-by name is not
 * found.
 */
using System;


namespace IxdeNia.Sys.ITCData.Data.Query.Collections
{
    public class ITCListeItemOMException : ITCException
    {
        public ITCListeItemOMException(string _Message)
            : base(_Message)
        {
        }
        public ITCListeItemOMException(string _Message, Exception _InnerException)
            : base(_Message, _InnerException)
        {
        }
    }
    /// <summary>
    /// Derives from ITCListeItemOMException, so handlers for that type also catch order-by
    /// failures.
    /// </summary>
    public class ITCListeItemOMOrderByException : ITCListeItemOMException
    {
        public ITCListeItemOMOrderByException(string _Message)
            : base(_Message)
        {
        }
        public ITCListeItemOMOrderByException(string _Message, Exception _InnerException)
            : base(_Message, _InnerException)
        {
        }
    }
}
