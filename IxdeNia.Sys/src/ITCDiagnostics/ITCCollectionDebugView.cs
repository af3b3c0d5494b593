/*
 * Debugger display proxy that shows a non-generic collection as a flat array of its items.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace IxdeNia.Sys.ITCDiagnostics
{
    internal sealed class ITCCollectionDebugView
    {
        private const string STR_CollectionÀNull =
            "collection à null!";
        private ICollection collection;

        public ITCCollectionDebugView(ICollection collection)
        {
            // Rejected up front, so Items never dereferences a null collection.
            if (collection == null)
            {
                throw new ITCArgNullException(STR_CollectionÀNull);
            }

            this.collection = collection;
        }

        /// <summary>
        /// RootHidden makes the debugger list the elements directly instead of under an Items node.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public object[] Items
        {
            get
            {
                // Each read takes a fresh snapshot sized from Count.
                object[] items = new object[collection.Count];
                collection.CopyTo(items, 0);
                return items;
            }
        }
    }
}
