/*
 * Attribute, at most one per class, that says which query kinds run inside a transaction and at
 * what isolation. The kinds are fixed by the constructor, while Isolation is set as a named
 * property.
 */
using System;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class HandlerTransactionAttribute : ITCBaseAttribute
    {
        private HandlerTransaction startTransaction;
        private TransactionIsolation isolation;

        public TransactionIsolation Isolation
        {
            get { return isolation; }
            set { isolation = value; }
        }

        public HandlerTransaction StartTransaction
        {
            get { return startTransaction; }
        }

        public HandlerTransactionAttribute(HandlerTransaction startTransaction)
        {
            this.startTransaction = startTransaction;
        }
    }
}
