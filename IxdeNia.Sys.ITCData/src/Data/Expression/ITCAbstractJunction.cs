/*
 * Combines any number of criteria under one SQL operator, which the subclass chooses through
 * Operateur, and renders them as one parenthesised group. Criteria live in a private list in
 * insertion order. Where joins their texts, and Get_DBParametres concatenates their parameters in
 * that same order. Criteria can be looked up or removed by their Identif, and removing one frees
 * the removed object.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;

    using IxdeNia.Sys.ITCCollection.ITCGeneric;

    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand a junction and show its public
    /// properties, such as Count and Predicates.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public abstract class ITCAbstractJunction : ITCAbstractCritere, IEnumerable<IITCCritere>, IEnumerable
    {
        #region Variables
        /// <summary>
        /// Defaults to the runtime type name, for example "ITCOrJunction", so a junction nested in
        /// another one can be found by that name through Find.
        /// </summary>
        private String identif;
        /// <summary>
        /// liste des critères
        /// </summary>
        private List<IITCCritere> _Criteres;
        #endregion

        #region Propriété

        protected abstract SQLOperateur Operateur { get; }

        public override string Identif
        {
            get
            {
                return identif;
            }
            set
            {
                identif = value;
            }
        }

        public int Count
        {
            get { return _Criteres.Count; }
        }

        /// <summary>
        /// Returns a new array built from the list, so changing the array does not change the
        /// junction.
        /// </summary>
        public IITCCritere[] Predicates
        {
            get
            {
                return this.ToArray();
            }
        }
        #endregion

        #region Sous-Classe

        /// <summary>
        /// Permet de filtrer les instance en fonction de la valeur de l'attribut identif
        /// </summary>
        private sealed class PredicateIdentifPredicate
            : ITCAbstractPredicate<IITCCritere, String>
        {
            /// <summary>
            /// Compares the searched name held in Value with the Identif of each criterion, using
            /// STRUtils.IdemTEXT.
            /// </summary>
            protected override bool FctPredicate(IITCCritere val)
            {
                return STRUtils.IdemTEXT(Value,val.Identif);
            }

            public PredicateIdentifPredicate(String identif, List<IITCCritere> criteres)
                : base(identif,criteres)
            {
                
            }
        }

        #endregion

        #region Publique
        /// <summary>
        /// Retourne le premier critère contenant l'identif dans la l'attributs identif
        /// </summary>
        public IITCCritere Find(String identif)
        {
            // The predicate works over the live list and is disposed by the using block once its
            // result has been taken.
            PredicateIdentifPredicate predicateIdentif = new PredicateIdentifPredicate(identif,_Criteres);
            using(predicateIdentif)
            {
                return predicateIdentif.Find();
            }            
        }
        /// <summary>
        /// Retourne toutes les instance correspondant au critère
        /// </summary>
        public IITCCritere[] FindAll(String identif)
        {
            PredicateIdentifPredicate predicateIdentif = new PredicateIdentifPredicate(identif,_Criteres);
            using (predicateIdentif)
            {
                return predicateIdentif.FindAll();
            }            
        }
        /// <summary>
        /// Supprime tous les critères correspondant au critère
        /// </summary>
        public void RemoveAll(String identif)
        {
            // All matches are collected before any removal, so the list is not changed while it is
            // being searched. Each node is freed only if List.Remove actually removed it.
            IITCCritere[] nodes = this.FindAll(identif);
            if (CollectionUtils.IsElementArray(nodes))
            {
                foreach (IITCCritere node in nodes)
                {
                    //On retire le critère de la liste locale
                    if (_Criteres.Remove(node))
                    {
                        //On met à null si ce n'est un clone ou composé de clone
                        ClassUtils.FreeObject(node);
                    }
                }
            }
        }
        /// <summary>
        /// Supprime le premier critère correspondant à l'identification
        /// </summary>
        public bool Remove(String identif)
        {
            //Recherche
            IITCCritere node = this.Find(identif);
            //Initialisation du retour
            bool result = false;

            // Only the first criterion with that Identif is removed. The result is false when
            // nothing matches or removal fails, and nothing is freed in that case.
            if (node!=null)
            {
                result = _Criteres.Remove(node);
                if (result)
                {
                    //On met à null si ce n'est un clone ou composé de clone
                    ClassUtils.FreeObject(node);
                }
            }

            return result;
        }

        protected ITCAbstractJunction(params IITCCritere[] in_Criteres)
        {
            // The params constructor requires at least one criterion and throws
            // ITCArgumentException otherwise. Use the parameterless constructor to start empty and
            // fill it with Add.
            if (CollectionUtils.IsElementArray(in_Criteres) == false)
                throw new ITCArgumentException("in_Criteres empty");

            _Criteres = new List<IITCCritere>(in_Criteres.Length);

            // Items are appended one by one through Add, which does no check, so null entries go
            // into the list unchanged.
            this.AddRange(in_Criteres);

            this.identif = this.GetType().Name;
        }

        protected ITCAbstractJunction()
        {
            _Criteres = new List<IITCCritere>();
            this.identif = this.GetType().Name;
        }

        /// <summary>
        /// Unlike the constructor, this accepts an empty array and adds nothing. A null array
        /// throws in the foreach.
        /// </summary>
        public void AddRange(params IITCCritere[] in_Criteres)
        {
            foreach (IITCCritere critere in in_Criteres)
                this.Add(critere);
        }
        /// <summary>
        /// Only empties the list. Unlike Remove and RemoveAll, it does not free the criteria.
        /// </summary>
        public void Clear()
        {
            _Criteres.Clear();
        }

        public void Add(IITCCritere in_Critere)
        {
            _Criteres.Add(in_Critere);
        }

        public IITCCritere[] ToArray()
        {
            return _Criteres.ToArray();
        }
        #endregion

        #region Methode Override

        public override string ToString()
        {
            return this.Where();
        }


        public override string Where()
        {
            // ITCSQLStringUtils.Join handles the operator between items. Wrapping the result as
            // one group keeps its meaning when it is nested inside a junction with a different
            // operator.
            String strConcat = ITCSQLStringUtils.Join(this.Operateur, _Criteres);
            // An empty junction, or one whose joined text is null or empty, yields null rather
            // than "()".
            if (STRUtils.IsNullOrEmpty(strConcat) == false)
                return "(" + strConcat + ")";
            else
                return null;
        }


        public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
        {
            // The capacity is only a starting size, since each criterion may contribute zero or
            // several parameters. A simple builder contributes none.
            List<IDbDataParameter> paramFinal = new List<IDbDataParameter>(_Criteres.Count);
            foreach (IITCCritere critere in _Criteres)
            {
                paramFinal.AddRange(critere.Get_DBParametres(in_MapClasse, in_Context));
            }

            return paramFinal.ToArray();
        }
        #endregion

        #region IEnumerable<IITCCritere> Membres
        public IEnumerator<IITCCritere> GetEnumerator()
        {
            return _Criteres.GetEnumerator();
        }

        #endregion

        #region IEnumerable Membres

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _Criteres.GetEnumerator();
        }
        #endregion
    }
}
