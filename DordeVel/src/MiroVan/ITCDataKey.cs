using System;
using System.Collections.Generic;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System.Data;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;

namespace DordeVel.MiroVan
{
    /// <summary>
    /// Key made of named values; the names are matched without regard to case through
    /// ITCDataKeyEqualityComparer.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("IsEmpty ={IsEmpty}")]
    public class ITCDataKey
    {
        private IDictionary<string, object> _keyTable;

        /// <summary>
        /// Cle vide
        /// </summary>
        public static ITCDataKey Empty
        {
            // A fresh empty key on every read, so two reads are never the same reference.
            get { return new ITCDataKeyEmpty(); }
        }

        /// <summary>
        /// Creer un dictionnaire prêt à l'utilisation pour une utilisation avec des ITCDataKey.
        /// </summary>
        /// <returns></returns>
        public static ITCDictionary NewDictionary()
        {
            return new ITCDictionary();
        }

        /// <summary>
        /// Exactement identique à 
        /// new Dictionary string,object(int capacity, new ITCDataKeyEqualityComparer())
        /// Le comparateur est donc specialisé pour la manipulation des ITCDataKey.
        /// Creer un dictionnaire prêt à l'utilisation pour une utilisation avec des ITCDataKey.
        /// </summary>
        /// <param name="capacity"></param>
        /// <returns></returns>
        public static ITCDictionary NewDictionary(int capacity)
        {
            return new ITCDictionary(capacity);
        }

        /// <summary>
        /// Exactement identique à 
        /// new Dictionary string,object(int capacity, ITCDataKeyEqualityComparer comparer)
        /// Creer un dictionnaire prêt à l'utilisation pour une utilisation avec des ITCDataKey.
        /// </summary>
        /// <param name="capacity"></param>
        /// <param name="comparer">Le comparateur est donc specialisé pour la manipulation des ITCDataKey.</param>
        /// <returns></returns>
        public static ITCDictionary NewDictionary(int capacity, IEqualityComparer<string> comparer)
        {
            return new ITCDictionary(capacity, comparer);
        }

        [Obsolete("Pas d'utilité", true)]
        public ITCDataKey(int in_Capacity, IEqualityComparer<string> in_Comparer)
            : this(new Dictionary<string, object>(in_Capacity, in_Comparer))
        {
        }

        [Obsolete("Pas d'utilité", true)]
        public ITCDataKey(int in_Capacity)
            : this(new Dictionary<string, object>(in_Capacity, new ITCDataKeyEqualityComparer()))
        {
        }

        /// <summary>
        /// Constructeur pour la cle vide
        /// </summary>
        internal ITCDataKey()
            : this(new Dictionary<string, object>(new ITCDataKeyEqualityComparer()))
        {
        }

        public ITCDataKey(IDictionary<string, object> in_KeyTable)
        {
            if (in_KeyTable == null)
            {
                throw new ITCArgNullException();
            }

            // The dictionary is kept, not copied, so later changes by the caller show up in the
            // key.
            _keyTable = in_KeyTable;
        }

        #region class ITCDataKeyEmpty
        /// <summary>
        /// Empty key: reading any name gives null, but writing still goes to the base indexer,
        /// whose table is empty, so every write is rejected.
        /// </summary>
        private class ITCDataKeyEmpty : ITCDataKey
        {
            internal ITCDataKeyEmpty()
            {
            }

            public override bool IsEmpty
            {
                get { return true; }
            }

            public override object this[string name]
            {
                get { return null; }
            }
        }
        #endregion

        /// <summary>
        /// La clé est elle vide ?
        /// </summary>
        public virtual bool IsEmpty
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// La clé contient elle la propriété indiquée ?
        /// </summary>
        /// <param name="in_NameKey"></param>
        /// <returns></returns>
        public bool ContainsKey(string in_NameKey)
        {
            return _keyTable.ContainsKey(in_NameKey);
        }

        /// <summary>
        /// Valeur de la propriété cle correspondant à la colonne.
        /// </summary>
        /// <param name="col"></param>
        /// <returns></returns>
        public virtual object GetValue(DataColumn col)
        {
            return this[col.ColumnName];
        }

        public virtual object this[string name]
        {
            get
            {
                // Throws KeyNotFoundException for an unknown name; only the empty key returns null
                // instead.
                return _keyTable[name];
            }
            set
            {
                if (STRUtils.IsNullOrEmpty(name))
                {
                    throw new Ox.Sys.ModelException.OxArgumentNullException(Resources.SR.ITCDataKey_KeyIsNullOrEmpty);
                }

                // Writes may only replace existing values; the set of names is fixed once the key
                // has been built.
                if (_keyTable.ContainsKey(name))
                {
                    _keyTable[name] = value;
                }
                else
                {
                    throw new DataKeyUnknowKeyExceptionException(STRUtils.Format(Resources.SR.ITCDataKey_UnknowKey, name));
                }

            }
        }
    }
}
