using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;


namespace IxdeNia.Sys.ITCData.Data.Query.Collections
{
    /// <summary>
    /// classe de liste gérée comme un jeu d'enregistrements ADO.Net
    /// </summary>
    /// <typeparam name="T">Tyoe de l'objet possèdant l'infomation de liaison</typeparam>
    public class ITCDatasItems<T> : ITCListItemOM<T>
    {
        #region Private Var

        /// <summary>
        /// Link name passed to the base select in Select&lt;TypeLiaison&gt;; it stays null when a
        /// constructor without a name is used.
        /// </summary>
        private string nameLiaison;
        private ITCAbstractJunction defautJunction;
        /// <summary>
        /// Holds the filter only for the length of one SelectByCritere or PartialSelectByCritere
        /// call; DoBeforeSelect reads it during that call.
        /// </summary>
        private IITCCritere _FiltreCourrant;
        /// <summary>
        /// While false, NameOrderBy returns null and the result is not sorted, even if OrderBy is
        /// set.
        /// </summary>
        private bool isOrderByActif = false;
        /// <summary>
        /// Explicit sort column; when null and sorting is on, it is filled from the base class
        /// value on first read.
        /// </summary>
        private string _OrderBy;

        #endregion

        #region Override Protected


        /// <summary>
        /// Nom de la colonne de tri (null si le tri n'est pas actif)
        /// </summary>
        protected override string NameOrderBy
        {
            // Returns null while sorting is off. Once sorting is on, the first read with no
            // explicit column copies the base name into _OrderBy and that value sticks, so a later
            // base change is not seen.
            get
            {
                if (isOrderByActif)
                {
                    if (_OrderBy == null)
                    {
                        _OrderBy = base.NameOrderBy;
                    }
                    return _OrderBy;
                }
                return null;
            }
        }

        /// <summary>
        /// Méthode virtuelle exécutée avant l'exécution de la requête
        /// </summary>
        /// <param name="commande">Objet référençant la commande</param>
        /// <param name="context">Objet référençant la connection courante</param>
        protected virtual IITCCritere[] BeforeSelect(ITCSelectRequete commande, ITCManagerDriver context)
        {
            return null;
        }

        /// <summary>
        /// Jonction utilisée dans la méthode BeforeSelect.
        /// </summary>
        protected virtual ITCAbstractJunction Junction
        {
            get
            {
                if (defautJunction == null)
                {
                    defautJunction = new ITCAndJunction();
                }
                return defautJunction;
            }
        }

        [Obsolete("Not implemented", true)]
        protected virtual IITCCritere GetPredicateSegmentKey(object instance)
        {
            ITCAndJunction _ret = new ITCAndJunction();

            foreach (GMap.Interfaces.IITCMapChamp item in RootMap)
            {
                if (item.SegmentedKey)
                {
                    ITCEqualExpression _Val = new ITCEqualExpression(item, item.GetValue(instance));
                    _ret.Add(_Val);
                }
            }
            return _ret;
        }

        /// <summary>
        /// Override to give criteria that apply to every select of this collection; null means
        /// none.
        /// </summary>
        protected internal virtual IITCCritere[] Get_FiltreConstant(ITCManagerDriver context)
        {
            return null;
        }

        /// <summary>
        /// Adds the criteria to the junction only when the array holds elements.
        /// </summary>
        private static void MergeCritere(IITCCritere[] in_Criteres, ITCAbstractJunction in_Junction)
        {
            if (in_Criteres.IsElementArray())
            {
                in_Junction.AddRange(in_Criteres);
            }
        }

        /// <summary>
        /// Sealed so that every select goes through the same merge order: constant filter first,
        /// then the BeforeSelect criteria, then the current filter, all into one shared junction.
        /// </summary>
        protected sealed override void DoBeforeSelect(ITCSelectRequete commande, ITCManagerDriver context)
        {
            // The base class prepares the command before the criteria of this class are added to
            // it.
            base.DoBeforeSelect(commande, context);

            try
            {
                // Get_FiltreConstant returning null or an empty array adds nothing; MergeCritere
                // skips both.
                MergeCritere(this.Get_FiltreConstant(context), this.Junction);

                MergeCritere(BeforeSelect(commande, context), this.Junction);

                if (this._FiltreCourrant != null)
                {
                    this.Junction.Add(this._FiltreCourrant);
                }

                // Parameters are taken from the junction after all criteria are merged, so their
                // names match the placeholders the junction's Where produces.
                var Prms = this.Junction.Get_DBParametres(RootMap, context);
                if (Prms.IsElementArray())
                {
                    commande.AddParametres(Prms);
                }

                // UserWhere is set only when at least one criterion was merged; otherwise the
                // command keeps whatever WHERE it already had.
                if (Junction.Count!=0)
                {
                    commande.UserWhere = this.Junction.Where();
                }
            }
            finally
            {
                // The junction is cleared even when building fails, because Junction keeps one
                // instance across calls and leftover criteria would join the next query's WHERE.
                Junction.Clear();
            }
        }

        #endregion

        #region Public token

        /// <summary>
        /// Propriété définissant le nom de la collone sur laquelle on trie
        /// </summary>
        public string OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }

        /// <summary>
        /// Propriété définissant si le résultat doit être ou non Trié
        /// </summary>
        public bool IsOrderByActif
        {
            get { return isOrderByActif; }
            set { isOrderByActif = value; }
        }

        /// <summary>
        /// Résultat de la dernière Requête.
        /// </summary>
        public DataTable Resultat
        {
            // Table of the last executed query, read from DatasQuery.
            get
            {
                return this.DatasQuery.FluxDatas;
            }
        }



        /// <summary>
        /// Select d'un objet par rapport à un critère
        /// </summary>
        /// <param name="instance">Objet de mapping</param>
        /// <param name="in_Filtre">Critère</param>
        /// <returns>Résultat de la requête</returns>
        public virtual DataTable PartialSelectByCritere(object instance, IITCCritere in_Filtre)
        {
            // The filter is set just for this call and reset in finally, so a throwing select does
            // not leave it on for the next query.
            try
            {
                this._FiltreCourrant = in_Filtre;
                return ExecutePartialSelect(instance);
            }
            finally
            {
                this._FiltreCourrant = null;
            }
        }

        /// <summary>
        /// Select d'un objet par rapport à un critère
        /// </summary>
        /// <param name="in_Filtre">Critère</param>
        /// <returns>Résultat de la requête</returns>
        public virtual DataTable SelectByCritere( IITCCritere in_Filtre)
        {
            // Same rule as PartialSelectByCritere: the filter lives only for this call, and null
            // means no filter is added.
            try
            {
                this._FiltreCourrant = in_Filtre;
                return ExecuteSelect();
            }
            finally
            {
                this._FiltreCourrant = null;
            }
        }

        /// <summary>
        /// Méthode de chargement d'informations en mode Partiel
        /// </summary>
        /// <typeparam name="TypeLiaison">Type de la liaison</typeparam>
        /// <param name="value">Donnée de liaison</param>
        /// <returns>Résultat de la requête</returns>
        [Obsolete]
        public virtual DataTable Select<TypeLiaison>(TypeLiaison value)
        {
            return base.ExecuteSelect<TypeLiaison>(value, this.nameLiaison);
        }


        /// <summary>
        /// Méthode de chargement d'informations en mode Complet
        /// </summary>
        /// <returns>Résultat de la requête</returns>
        public DataTable Select()
        {
            return ExecuteSelect();
        }

        /// <summary>
        /// Méthode exécutant une procdédure stockée
        /// </summary>
        /// <param name="instanceStoredProcedure">Instance possédant les valeurs des paramètres</param>
        /// <returns>valeur de retour</returns>
        public virtual object ExecStoredProcedure(object instanceStoredProcedure)
        {
            return DoExecStoredProcedure(instanceStoredProcedure);
        }

        /// <summary>
        /// Méthode d'insertion d'un élément dans la DB
        /// </summary>
        /// <param name="defineType">Objet référençant les propriétés à insérer</param>
        [Obsolete]
        public virtual void Insert(T defineType)
        {
            ExecuteInsert(defineType);
        }

        /// <summary>
        /// Méthode de mise à jour d'un élément
        /// </summary>
        /// <param name="defineType">Objet référençant les propriétés à mettre à jour</param>
        [Obsolete]
        public virtual void Update(T defineType)
        {
            ExecuteUpdate(defineType);
        }


        #endregion


        #region Constructor
        /// <summary>
        /// Constructeur
        /// load default map from assembly
        /// </summary>
        public ITCDatasItems()
            : this(DefineConfigurationQuery.TypeClasseMappee)
        {

        }

        /// <summary>
        /// Constructeur
        /// load default map from assembly
        /// </summary>
        /// <param name="in_NameLiaision">Nom abstrait de la liaison</param>
        /// <param name="in_ModeConf">Mode de l'objet ITCCollectionConfigItems</param>
        public ITCDatasItems(String in_NameLiaision, DefineConfigurationQuery in_ModeConf)
            : base(in_ModeConf)
        {
            this.nameLiaison = in_NameLiaision;
        }

        /// <summary>
        /// Constructeur (Mode Configuration Objet.)
        /// load default map from assembly
        /// </summary>
        /// <param name="in_NameLiaision">Nom abstrait de la liaison</param>
        public ITCDatasItems(String in_NameLiaision)
            : base(DefineConfigurationQuery.TypeClasseMappee)
        {
            this.nameLiaison = in_NameLiaision;
        }

        /// <summary>
        /// Constructeur
        /// load default map from assembly
        /// </summary>
        /// <param name="in_ModeConf">Mode de l'objet ITCCollectionConfigItems</param>
        public ITCDatasItems(DefineConfigurationQuery in_ModeConf)
            : base(in_ModeConf)
        {

        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="in_ModeConf">Mode de l'objet ITCCollectionConfigItems</param>
        /// <param name="in_TypeToMap">Type to map</param>
        public ITCDatasItems(DefineConfigurationQuery in_ModeConf, Type in_TypeToMap)
            : base(in_ModeConf, in_TypeToMap)
        {

        }

        /// <summary>
        /// Constructeur
        /// load default map from assembly
        /// </summary>
        /// <param name="in_TypeToMap">Type to map</param>
        public ITCDatasItems(Type in_TypeToMap)
            : base(DefineConfigurationQuery.TypeClasseMappee, in_TypeToMap)
        {

        }
        #endregion

    }
}
