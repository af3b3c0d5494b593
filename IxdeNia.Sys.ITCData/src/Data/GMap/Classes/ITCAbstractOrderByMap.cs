#region Using Directives

using System;

using System.Collections.Generic;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;


#endregion Using Directives

namespace IxdeNia.Sys.ITCData.Data.GMap.Classes
{
    /// <u>Classe abstraite</u>
    /// <summary>
    /// Classe qui définit les différents champs sur lesquels le Order By doit se faire
    /// </summary>
    /// <DateCreation>24 Mars 2011</DateCreation>
    /// <DateModif>24 Mars 2011</DateModif>
    [Serializable()]
    public abstract class ITCAbstractOrderByMap : ITCObject,
                                        IITCOrderByMap
    {
        #region Variables Membres
        /// <summary>
        /// Liste des champs de la classe managé
        /// </summary>
        private List<IITCMapChamp> items;

        public string Name
        {
            get { return name; }
        }
        private string name;


        /// <summary>
        /// Type de l'expresion OrderBy
        /// </summary>
        private TypeOrderBy orderByType;
        public TypeOrderBy OrderByType
        {
            get { return this.orderByType; }
        }

        /// <summary>
        /// SqlOrderBy pour ce map
        /// </summary>
        private ITCSQLOrderBy sqlOrderBy = null;
        #endregion Variables Membre



        #region Méthodes
        /// <summary>
        /// Cette opération permet d'ajouter un champs a notre orderBy
        /// </summary>
        /// <param name="mapChamp"></param>
        public void AddChamp(IITCMapChamp mapChamp)
        {
            // Rejects null before it is stored, so the SQL order-by builder never sees a null
            // field.
            if (mapChamp == null) throw new ITCMapChampNullException("MapChamp à null");

            items.Add(mapChamp);
        }

        /// <summary>
        /// Cette opération permet d'obtenir l'OrderBy SQL associé
        /// </summary>
        /// <returns></returns>
        public ITCSQLOrderBy SQLOrderBy()
        {
            // The SQL order-by is built once and cached, so fields added afterwards never reach
            // it.
            if (this.sqlOrderBy == null)
            {
                sqlOrderBy = new ITCSQLOrderBy(this.Name, this.OrderByType);
                foreach (IITCMapChamp mapChamp in items)
                {
                    // Field order is kept, so the order in which fields are added is the sort
                    // precedence.
                    sqlOrderBy.AddChamp(NewSQLChampOrderBy (mapChamp));
                }
            }

            return this.sqlOrderBy;
        }
        #endregion Méthodes

        #region Factories Méthods
        /// <summary>
        /// Factory méthode pour le ChampOrderBy
        /// </summary>
        /// <param name="mapChamp"></param>
        /// <returns></returns>
        protected internal abstract ITCSQLChampOrderBy NewSQLChampOrderBy(IITCMapChamp mapChamp);
        #endregion Factories Méthods

        #region Libération des Ressources
        protected override void  ExpliciteDispose()
        {
 	         // The cached SQL order-by is freed first, and the base dispose still runs if that
 	         // fails.
 	         try
	        {ClassUtils.FreeAndNull(ref  this.sqlOrderBy); }
	        finally
	        { base.ExpliciteDispose (); }
        }
        #endregion Libération des Ressources
        #region Constructeurs
        /// <summary>
        /// Constructeur de la classe IxdeNia.Sys.ITCData.Data.GMap.Classes.ITCAbstractOrderByMap
        /// </summary>
        /// <param name="name"></param>
        /// <param name="typeOrderBy"></param>


        protected ITCAbstractOrderByMap(string name, TypeOrderBy typeOrderBy)
        {
            this.name = name;
            this.items = new List<IITCMapChamp>(5);
            this.orderByType = typeOrderBy;
        }


        #endregion Constructeurs
    }
}
