using System;
using System.Collections.Generic;
using System.Data;

namespace IxdeNia.Sys.ITCData.Data.GMap
{
    /// <summary>
    /// Représente une collection de type Dictionary composés d'une clef de type IITCMapClasse et de valeurs représentées par un type donné.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    [CLSCompliant(false)]
    public abstract class ITCProviderSQLResult<T> : Dictionary<Interfaces.IITCMapClasse, T>,  Interfaces.IITCProviderSQLResult<T>
    {
        private ExpertSQL.ITCTypeRequete _TypeRequete;

        /// <summary>
        /// Créer une instance de la classe ITCProviderSQLResult
        /// </summary>
        /// <param name="in_TypeRequete">Type de la requête associée au </param>
        protected ITCProviderSQLResult(ExpertSQL.ITCTypeRequete in_TypeRequete)
            : base()
        {
            this._TypeRequete = in_TypeRequete;
        }

        /// <summary>
        /// Créer une instance de la classe ITCProviderSQLResult
        /// </summary>
        /// <param name="capacity">Entier de 32bits représentant la capacité initiale de la collection.</param>
        /// <param name="in_TypeRequete">Type de la requête associée au </param>
        protected ITCProviderSQLResult(ExpertSQL.ITCTypeRequete in_TypeRequete,int capacity)
            : base(capacity)
        {
            this._TypeRequete = in_TypeRequete;
        }

        public ExpertSQL.ITCTypeRequete TypeRequete
        {
            get
            {
                return this._TypeRequete;
            }
        }

        /// <summary>
        /// True when more than one mapped class has an entry: one entry gives false, and two or
        /// more give true.
        /// </summary>
        public bool Rupture
        {
            get
            {
                // An empty collection also gives false, the same as a single entry.
                return this.Count > 1;
            }
        }

    }
    
    /// <summary>
    /// Représente une collection de type Dictionary composés d'une clef de type IITCMapClasse et de valeurs de type IITCSQLCommande.
    /// </summary>
    [Serializable]
    public sealed class ITCResultSQLCommande : ITCProviderSQLResult<ExpertSQL.Interfaces.IITCSQLCommande>, Interfaces.IITCResultSQLCommande
    {
        /// <summary>
        /// Créer une instance de la classe ITCResultSQLCommande
        /// </summary>
        /// <param name="in_TypeRequete">Type de la requête associée au </param>
        public ITCResultSQLCommande(ExpertSQL.ITCTypeRequete in_TypeRequete)
            : base(in_TypeRequete)
        { }

        /// <summary>
        /// Créer une instance de la classe ITCResultSQLCommande
        /// </summary>
        /// <param name="capacity">Entier de 32bits représentant la capacité initiale de la collection.</param>
        /// <param name="in_TypeRequete">Type de la requête associée au </param>
        public ITCResultSQLCommande(ExpertSQL.ITCTypeRequete in_TypeRequete,int capacity)
            : base(in_TypeRequete, capacity)
        { }
    }

    /// <summary>
    /// Représente une collection de type Dictionary composés d'une clef de type IITCMapClasse et de valeurs de type IDataReader (représentant des flux de données).
    /// </summary>
    [Serializable]
    public sealed class ITCResultDataReader : ITCProviderSQLResult<IDataReader>, Interfaces.IITCResultDataReader
    {
        /// <summary>
        /// Créer une instance de la classe ITCResultDataReader
        /// </summary>
        /// <param name="in_TypeRequete">Type de la requête associée au </param>
        public ITCResultDataReader(ExpertSQL.ITCTypeRequete in_TypeRequete)
            : base(in_TypeRequete)
        { }
        /// <summary>
        /// Créer une instance de la classe ITCResultDataReader
        /// </summary>
        /// <param name="capacity">Entier de 32bits représentant la capacité initiale de la collection.</param>
        /// <param name="in_TypeRequete">Type de la requête associée au </param>
        public ITCResultDataReader(ExpertSQL.ITCTypeRequete in_TypeRequete,int capacity)
            : base(in_TypeRequete,capacity)
        { }
    }
}
