/*
 * Read-only arguments handed to a converter: the mapped type whose map becomes the input, the
 * instance to convert, and the query kind. Its constructor is internal, and the converter
 * attribute's NewArgs builds it.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    public sealed class ITCConvertInstanceMapArgs : ITCObject
    {
        private readonly Type typeMap;
        private readonly object instanceInput;
        private readonly ITCTypeRequete commande;

        public ITCTypeRequete Commande
        {
            get { return this.commande; }
        }
        public Type TypeMap
        {
            get { return this.typeMap; }
        }

        public object InstanceInput
        {
            get { return this.instanceInput; }
        }

        internal ITCConvertInstanceMapArgs(Type typeMap, object instanceOM, ITCTypeRequete commande)
        {
            this.typeMap = typeMap;
            this.instanceInput = instanceOM;
            this.commande = commande;
        }
    }
}
