using System;
using System.Collections;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;

namespace OxConnectorEntity
{
    [Serializable]
    /// <summary>
    /// Permet d'interroger rapidement les informations de description d'une entité.
    /// </summary>
    public sealed class PredicateSQLCommandList : OxObject
    {
        /// <overloads>Permet de gestionner les <see cref="IPredicateSQLCommand"/>.</overloads>
        /// <summary>
        /// Obtient les différents prédicats.
        /// </summary>
        /// <value>Tableau des prédicats.</value>
        public IPredicateSQLCommand[] Predicates
        {
            get
            {
                // This returns a copy, so changing the array does not change the list.
                return CollectionUtils.CopyToArray<IPredicateSQLCommand>(this.predicates.Values);
            }
        }
        /// <overloads>Permet de gestionner les <see cref="IPredicateSQLCommand"/>.</overloads>
        /// <summary>
        /// Obtient le prédicat associé à la table <paramref name="tableName" />.
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <exception cref="OxArgumentException"><paramref name="tableName" /> est absente.</exception>
        public IPredicateSQLCommand GetPredicate(string tableName)
        {
            // An unknown table throws rather than returning null; call ContainsPredicate first to
            // test for a name.
            if (!this.ContainsPredicate(tableName))
            {
                throw new OxArgumentException("Predicate not exist for " + tableName);
            }
            return (IPredicateSQLCommand)predicates[tableName];
        }
        /// <overloads>Permet de gestionner les <see cref="IPredicateSQLCommand"/>.</overloads>
        /// <summary>
        /// Ajoute le prédicat <paramref name="predicate" />.
        /// </summary>
        /// <param name="predicate">Prédicat à ajouter.</param>
        /// <exception cref="OxArgumentNullException">
        /// <paramref name = "predicate" /> est une référence nulle.
        /// </exception>
        public void AddPredicate(IPredicateSQLCommand predicate)
        {
            if (predicate == null)
            {
                throw new OxArgumentNullException("predicate");
            }
            // Adding a predicate for a table that is already present replaces the previous entry
            // without disposing it. Its TableName must not be null, or the Hashtable throws.
            this.predicates[predicate.TableName] = predicate;
        }
        /// <overloads>Permet de gestionner les <see cref="IPredicateSQLCommand"/>.</overloads>
        /// <summary>
        /// Ajoute le prédicat <paramref name="predicate" />.
        /// </summary>
        /// <param name="tableName">Nom de la table.</param>
        /// <param name="predicate">Prédicat à ajouter.</param>
        /// <returns>Représente le prédicat ajouté.</returns>
        /// <exception cref="OxArgumentNullException">
        /// <paramref name = "tableName" /> est une référence nulle.
        /// </exception>
        public IPredicateSQLCommand AddPredicate(string tableName, IITCCritere predicate)
        {
            if (STRUtils.IsNullOrEmpty(tableName))
            {
                throw new OxArgumentNullException("tableName");
            }
            IPredicateSQLCommand newPredicate = new PredicateSQLCommand(tableName, predicate);
            // This replaces any existing entry for the same table name without disposing it.
            this.predicates[tableName] = newPredicate;
            return newPredicate;
        }
        /// <overloads>Permet de gestionner les <see cref="IPredicateSQLCommand"/>.</overloads>
        /// <summary>
        /// Supprime le prédicat associé à la table <paramref name="tableName" />.
        /// </summary>
        /// <param name="tableName">Nom de la table.</param>
        /// <exception cref="OxArgumentException"><paramref name="tableName" /> est absente.</exception>
        /// <exception cref="OxArgumentNullException">
        /// <paramref name = "tableName" /> est une référence nulle.
        /// </exception>
        public void RemovePredicate(string tableName)
        {
            this.RemovePredicate(tableName, true);
        }
        /// <overloads>Permet de gestionner les <see cref="IPredicateSQLCommand"/>.</overloads>
        /// <summary>
        /// Supprime le prédicat associé à la table <paramref name="tableName" />.
        /// </summary>
        /// <param name="tableName">Nom de la table.</param>
        /// <param name="dispose">Indique si le prédicat est libéré.</param>
        /// <returns>IPredicateSQLCommand ( à null si <paramref name="dispose" /> <STRONG>true</STRONG> )</returns>
        /// <exception cref="OxArgumentException"><paramref name="tableName" /> est absente.</exception>
        /// <exception cref="OxArgumentNullException">
        /// <paramref name = "tableName" /> est une référence nulle.
        /// </exception>
        public IPredicateSQLCommand RemovePredicate(string tableName, bool dispose)
        {
            // GetPredicate throws first for a missing or empty name, so nothing is removed in that
            // case.
            IPredicateSQLCommand result = this.GetPredicate(tableName);
            this.predicates.Remove(tableName);
            if (dispose)
            {
                // With dispose set, the removed predicate is disposed and null is returned;
                // otherwise ownership passes to the caller.
                result.Dispose();
                result = null;
            }
            return result;
        }
        /// <overloads>Permet de gestionner les <see cref="IPredicateSQLCommand"/>.</overloads>
        /// <summary>
        /// Vrai, si il existe un prédicat associé à la table <paramref name="tableName" />.
        /// </summary>
        /// <param name="tableName">Nom de la table</param>
        /// <returns>
        /// True, si la table <paramref name="tableName" /> compos un prédicat de conditionnel sur une requête SQL.
        /// </returns>
        public bool ContainsPredicate(string tableName)
        {
            if (STRUtils.IsNullOrEmpty(tableName))
            {
                throw new OxArgumentNullException("tableName");
            }
            // Hashtable lookups use default string equality, so "Orders" and "orders" are separate
            // entries.
            return predicates.ContainsKey(tableName);
        }

        /// <summary>
        /// Table de hashage contenat les prédicats.
        /// </summary>
        private Hashtable predicates = new Hashtable();
    }
}
