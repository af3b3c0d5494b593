using System;
using System.Text;
using System.Collections;
using IxdeNia.Sys.Utils;
using System.Diagnostics;
using System.Collections.Generic;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// JoinCollection.
    /// <br></br>
    /// Class correspondant a listes de joinCollections.
    /// </summary>
    [DebuggerDisplay("TableMaitre = {TableMaitre}")]
    public sealed class ITCJoins : List<ITCSelectJoin>
    {
        #region fields
        /// <summary>
        /// Nothing in this list writes it.
        /// </summary>
        private string jointureFind = string.Empty;
        /// <summary>
        /// Holds the table being searched for. The Find predicates read it, which is why they are
        /// instance methods.
        /// </summary>
        private string tableParentFind = string.Empty;
        private string tableMaitre;
        #endregion

        #region property

        public string TableMaitre
        {
            get
            {
                return tableMaitre;
            }
            set
            {
                tableMaitre = value;
            }
        }

        /// <summary>
        /// Reading this reorders the list as a side effect, through ToString().
        /// </summary>
        public string Jointures
        {
            get
            {
                return ToString();
            }
        }

        /// <summary>
        /// Skips joins with no selected columns; the trailing comma is trimmed off, so no joins
        /// give an empty string.
        /// </summary>
        public String ChampsSelect
        {
            get
            {
                StringBuilder Result = new StringBuilder(String.Empty);

                foreach (ITCSelectJoin sjc in this)
                {
                    string temp = sjc.JoinChamps;
                    if (!STRUtils.IsNullOrEmpty(temp))
                    {
                        Result.Append(temp + ",");
                    }
                }

                return STRUtils.TrimSpe(Result.ToString(), ",");
            }
        }
        #endregion

        #region methode

        internal class CompareJoin : IComparer<ITCSelectJoin>
        {

            #region IComparer Members

            /// <summary>
            /// Orders joins by depth from the master table: 0 for joins hanging directly off it,
            /// then 1, 2 and so on.
            /// </summary>
            public int Compare(ITCSelectJoin x, ITCSelectJoin y)
            {
                return x.position.CompareTo(y.position);
            }
            #endregion
        }



        /// <summary>
        /// Permet de rechercher la Jointure Principale par rapport a une table.
        /// </summary>
        /// <param name="item">Item recherché.</param>
        /// <returns>True si l'Item satisfait les conditions de recherche.</returns>
        private bool FindJointurePrincipale(ITCSelectJoin item)
        {
            // Compares table names as text, following STRUtils.IdemTEXT.
            return STRUtils.IdemTEXT(item.TableParent, TableMaitre);
        }

        /// <summary>
        /// Permet de rechercher les jointures ou l'index de position est egal a -1.
        /// </summary>
        /// <param name="item">Item recherché.</param>
        /// <returns>True si l'Item satisfait les conditions de recherche.</returns>
        private static bool FindJointureNonTriees(ITCSelectJoin item)
        {
            return item.position == -1;
        }

        /// <summary>
        /// Permet de rechercher la Jointure mappant la table parent passé en argument.
        /// </summary>
        /// <param name="item">Item recherché.</param>
        /// <returns>True si l'Item satisfait les conditions de recherche.</returns>
        private bool FindJointureTableParent(ITCSelectJoin item)
        {
            // Finds the join that brings in the wanted table as its child.
            return STRUtils.IdemTEXT(item.TableEnfant, tableParentFind);
        }

        /// <summary>
        /// Ordonne les jointures en fonction du Mapping Parent <br></br>
        /// par rapport a la table Maitre.
        /// </summary>
        private void OrdonneJoin()
        {
            // Initialise la table recherchée.
            tableParentFind = TableMaitre;

            // Prends les jointures dans la Liste contenant la table maitre.
            List<ITCSelectJoin> liste = base.FindAll(FindJointurePrincipale);

            // Defini l'index de position a 0 pour ces jointures.
            foreach (ITCSelectJoin item in liste)
            {
                // Joins whose parent is the master table become the roots of the ordering.
                item.position = 0;
            }

            // Parcours les items de la liste pour ordonner 
            // par la même occasion les jointures.
            foreach (ITCSelectJoin sjc in this)
            {
                // Each position is depth from the master. For example, master A with joins A->B
                // and B->C gives B position 0 and C position 1.
                Ordre(sjc);
            }


            // Tri la liste en fonction de l'index de position.
            base.Sort(new CompareJoin());
        }

        /// <summary>
        /// Permet d'ordonner les Jointures de facon a retrouver 
        /// le plus facilement possible les tables parent composant l'ensemble de la requête sql.
        /// <br></br>
        /// Par exemple : <br></br>
        /// SELECT * FROM table1 Inner join table2 ON (...) Inner join table3 ON (...)
        /// <br></br>
        /// Si par la suite on veut faire une requête de ce genre : <br></br>
        /// SELECT * FROM table1 Inner join table3 ON (...) Inner join table2 ON (...)
        /// <br></br><br></br>
        /// La requête devient invalide!! <br></br>
        /// En effet, les jointures sont en ordre décroissant! <br></br>
        /// <br></br>
        /// SELECT * FROM table1 Inner join table2 ON (...) Inner join table3 ON (...) <br></br>
        /// <br></br><br></br>
        /// table2 est le Mapping Parent de table3 donc on ne peut mettre cette dernière en premier! <br></br>
        /// SELECT * FROM table1 Inner join table3 ON (...) Inner join table2 ON (...) <br></br>
        /// <br></br><br></br>
        /// Manque un requête de jointure qui met en relation table2 avec table3! <br></br>
        /// D'ou l'invalidité de cette requête.
        /// </summary>
        /// <param name="sjc"></param>
        /// <exception cref="ITCJoinsException">
        /// Cette exception est levée lors d'un problème dans les relations ParentTable 
        /// / EnfantTable. Pour éviter ce genre d'exception, la liste de relations Parent Enfant 
        /// doivent correspondrent entièrement. Il ne doit donc pas y avoir de relations interrompues!
        /// </exception>
        private void Ordre(ITCSelectJoin sjc)
        {
            // Si l'index de position est a -1
            if (sjc.position == -1)
            {
                // assigne la table parent a l'attribut.
                tableParentFind = sjc.TableParent;

                ITCSelectJoin sjcFind = null;

                // Tente d'aller récupérer la jointure au même niveau.
                try
                {
                    // The recursive call below overwrites tableParentFind, so the value assigned
                    // above is read here, before the recursion.
                    sjcFind = base.Find(FindJointureTableParent);

                    // si il a la position a -1 alors on appelle une fonction récursive 
                    // pour placer les jointures.
                    if (sjcFind.position == -1)
                    {
                        // Resolves the parent chain first so its position is known before this one
                        // is set.
                        Ordre(sjcFind);
                    }
                }
                catch (Exception calledEx)
                {
                    // A null result from Find dereferenced above lands here, and is reported as a
                    // missing parent table.
                    if (ClassUtils.IsNull(sjcFind))
                    {
                        throw new ITCJoinsException("Ordre : Table Parent non trouvée : " + tableParentFind, calledEx);
                    }

                    throw new ITCJoinsException("Ordre : Exception levée lors du trie des jointures!", calledEx);
                }

                // on incremente d'un cran l'index de position.
                sjc.position = sjcFind.position + 1;
            }
        }

        /// <summary>
        /// Permet de générer la requête Jointure correspondente a la liste.
        /// </summary>
        /// <returns>Renvoi la requête jointure.</returns>
        public override string ToString()
        {
            // Positions are never reset to -1, so calling this again keeps the order found the
            // first time.
            OrdonneJoin();

            StringBuilder Result = new StringBuilder(String.Empty);

            foreach (ITCSelectJoin sjc in this)
            {
                Result.Append(sjc.ToString() + " ");
            }

            // Joins are separated by single spaces, with the trailing space removed.
            return STRUtils.Trim(Result.ToString());
        }
        #endregion

        #region constructor
        /// <summary>
        /// Constructeur de la classe <see cref="ITCJoins"></see>
        /// </summary>
        public ITCJoins(int capacite)
            : base(capacite)
        {
        }

        /// <summary>
        /// Constructeur de la classe <see cref="ITCJoins"></see>
        /// </summary>
        public ITCJoins()
            : base()
        {
        }

        /// <summary>
        /// Constructeur de la classe <see cref="ITCJoins"></see>
        /// </summary>
        public ITCJoins(IEnumerable<ITCSelectJoin> collection)
            : base(collection)
        {
        }


        #endregion
    }
}
