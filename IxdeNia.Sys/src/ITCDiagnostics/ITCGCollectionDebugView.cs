/*
 * Generic debugger display proxy that presents an ICollection<T> as a typed array of its items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace IxdeNia.Sys.ITCDiagnostics
{
    internal sealed class ITCGCollectionDebugView<T>
    {
        private const string STR_Collection =
            "collection";
        private ICollection<T> collection;

        public ITCGCollectionDebugView(ICollection<T> collection)
        {
            // Null is rejected at construction, before Items can ever read the collection.
            if (collection == null)
            {
                throw new ITCArgNullException(STR_Collection);
            }

            this.collection = collection;
        }

        /// <summary>
        /// RootHidden lists the elements at the top level, and each read copies Count items into a
        /// new array.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public T[] Items
        {
            get
            {
                T[] items = new T[collection.Count];
                collection.CopyTo(items, 0);
                return items;
            }
        }
    }
}
