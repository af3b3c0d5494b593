using System.Collections;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// ITCSQLListeOrderBy.
    /// </summary>
    [System.Obsolete]
    public class ITCSQLListeOrderBy : ITCObject
    {
        #region fields
        private Hashtable liste;
        bool ignoreCase;
        #endregion

        #region constructeur

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCSQLListeOrderBy()
            : this(true)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCSQLListeOrderBy(bool ignoreCase)
            : this(3, false, ignoreCase)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCSQLListeOrderBy(int capacity, bool synchro, bool ignoreCase)
        {
            if (synchro)
            {
                // Hashtable.Synchronized wraps the table so that single operations lock; iterating
                // over it still takes no lock.
                liste = Hashtable.Synchronized(new Hashtable(capacity));
            }
            else
            {
                liste = new Hashtable(capacity);
            }

            this.ignoreCase = ignoreCase;
        }
        #endregion

        #region property

        public ITCSQLOrderBy this[string OrderByName]
        {
            get
            {
                // A missing name returns null here, while OrderByText throws instead.
                return (ITCSQLOrderBy)liste[getNameOrderBy(OrderByName)];
            }
            set
            {
                // The name is assigned to Name, but keys and the duplicate check use OrderByName.
                value.Name = OrderByName;
                Add(value);
            }
        }


        public bool IgnoreCase
        {
            get
            {
                return ignoreCase;
            }
        }
        #endregion

        #region methode

        private string getNameOrderBy(string OrderByName)
        {
            if (ignoreCase)
            {
                // With ignoreCase, keys are stored upper-cased, so "Prix" and "PRIX" are the same
                // entry.
                return STRUtils.UpperCase(OrderByName);
            }

            return OrderByName;
        }

        private string getNameOrderBy(ITCSQLOrderBy orderby)
        {
            return getNameOrderBy(orderby.OrderByName);
        }

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();

            // The enumerator walks the table's values, so every stored ORDER BY is disposed.
            foreach (ITCSQLOrderBy orderby in this)
            {
                orderby.Dispose();
            }
        }

        /// <summary>
        /// Permet de générer la clause OrderBy a partir du nom donné dans le constructeur.
        /// </summary>
        /// <param name="OrderByName">Nom de la Clause OrderBy a générée.</param>
        /// <returns>Retourne le code de la clause OrderBy.</returns>
        /// <exception cref="IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCException">Lorsque le nom passé en argument n'a pas été trouvé.</exception>
        public string OrderByText(string OrderByName)
        {
            ITCSQLOrderBy orderby = (ITCSQLOrderBy)liste[getNameOrderBy(OrderByName)];

            if (orderby != null)
            {
                return orderby.OrderByText;
            }

            throw new ITCException("Impossible de générer le Order By, OrderBy non trouvé : " + OrderByName);
        }

        /// <summary>
        /// Permet de récupérer les valeurs de cet objet sous la forme 
        /// d'un Enumerateur.
        /// </summary>
        /// <returns>Structure contenant les valeurs </returns>
        public IEnumerator GetEnumerator()
        {
            foreach (DictionaryEntry entry in liste)
            {
                yield return entry.Value;
            }
        }

        /// <summary>
        /// Recherche si la liste contient le nom de OrderBy.
        /// </summary>
        /// <param name="OrderByName">nom a rechercher dans la liste des OrderBy.</param>
        /// <returns>True. Si le nom a été trouver.</returns>
        public bool ContainsOrderBy(string OrderByName)
        {
            return liste.ContainsKey(getNameOrderBy(OrderByName));
        }

        public void Add(ITCSQLOrderBy orderby)
        {
            // An empty name is rejected before the duplicate check.
            if (STRUtils.IsNullOrEmpty(orderby.OrderByName))
            {
                throw new ITCArgumentException("orderby.OrderByName");
            }

            if (!ContainsOrderBy(orderby.OrderByName))
            {
                liste[getNameOrderBy(orderby)] = orderby;
            }
            else
            {
                // Duplicates throw rather than replace, including names that differ only by case
                // when ignoreCase is set.
                throw new ITCArgumentException("OrderBy dupliqué!!");
            }
        }
        #endregion
    }
}
