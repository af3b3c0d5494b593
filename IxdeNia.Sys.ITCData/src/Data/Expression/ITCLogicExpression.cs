using System;
using System.Linq;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data.Expression 
{
    /// <summary>
    /// Critère (expression logique) qui est composée d'aux moins deux autres critères
    /// </summary>
    [Serializable]
    public abstract class ITCLogicExpression : ITCAbstractCritere
    {
        private IITCCritere _DCritere;    
        private IITCCritere _GCritere;
        /// <summary>
        /// composition de D Critere ET GCritere
        /// </summary>
        private string identif = null;

        /// <summary>
        /// La suppression se fait t'elle à la fermeture
        /// </summary>
        private readonly bool disposeAll = false;

        /// <summary>
        /// Opérateur  colonne SQL = valeur
        /// </summary>
        protected abstract SQLOperateur OP { get;  }

        #region ITCAbstractCritere

	    protected override void ExpliciteDispose()
	    {
		    try
		    {
			    if(disposeAll)
			    {
				    // Both operands are freed only when disposeAll was set, since operands can be
				    // shared between several expressions.
				    ClassUtils.FreeObject(this._DCritere);
				    ClassUtils.FreeObject(this._GCritere);
			    }
		    }
		    finally
		    {
				base.ExpliciteDispose();
		    }
	    }

        #endregion

        /// <summary>Constructeur</summary>
        /// <param name="in_DCritere">Critere de droite</param> 
        /// <param name="in_GCritere">Critere de gauche</param>
        protected ITCLogicExpression(IITCCritere in_DCritere, IITCCritere in_GCritere):this(in_DCritere, in_GCritere ,false)
	   {
		   
	   }

            /// <summary>Constructeur</summary>
        /// <param name="in_DCritere">Critere de droite</param> 
        /// <param name="in_GCritere">Critere de gauche</param>
	   /// <param name="disposeAll">Active la libération des  critère de cette class(faux par défaut)</param>
	   protected ITCLogicExpression(IITCCritere in_DCritere, IITCCritere in_GCritere,bool disposeAll)
	   {
		   _DCritere = in_DCritere;
		   _GCritere = in_GCritere;
		   // The identifier is taken from the operands without the operator, so AND and OR over
		   // the same operands compare equal.
		   identif = in_GCritere.Identif + in_DCritere.Identif;
		   this.disposeAll = disposeAll;
	   }

        #region Implementation de ITCObject

        /// <summary>
        /// Identificateur du critère
        /// </summary>
        public override string Identif
        {
            get { return identif; }
            set { identif = value; }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Critere de droite
        /// </summary>
        protected IITCCritere DCritere
        {
            get { return _DCritere; }
        }

        /// <summary>
        /// Critere de gauche
        /// </summary>
        protected IITCCritere GCritere
        {
            get { return _GCritere; }
        }
        #endregion

        /// <summary>
        /// Nom SQL du critère
        /// </summary>
        /// <returns>Nom SQL du critère</returns>
        public override string ToString()
        {
            return Where();
        }

         /// <summary>
        /// Transforme une expression en liste de paramètres de connexion OLEDB de base de donnée en tenant compte du contexte
        /// rend un tableau de paramètre vide(aucun élément) s'il ne contient pas de paramètre mais jamais null
        /// </summary>
        /// <param name="in_MapClasse">Classe mappée à utiliser(le champ est déjà défini dans ce cas)</param>
        /// <param name="in_Context">Gestionnaire de base du contexte de la génération </param>
        /// <returns>Paramètres de Connexion OLEDb</returns>
        public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
        {
            IDbDataParameter[] IDbDataParametersD = _DCritere.Get_DBParametres(in_MapClasse, in_Context);
            IDbDataParameter[] IDbDataParametersG = _GCritere.Get_DBParametres(in_MapClasse, in_Context);
            // Left parameters come first, then right, as Where prints left before right;
            // providers that bind by position depend on this order.
            IDbDataParameter[] IDbDataParameters = new IDbDataParameter[IDbDataParametersD.Length + IDbDataParametersG.Length];
            //on concatène les paramètres d'abord ceux de Gauche puis de Droite
            Array.Copy(IDbDataParametersG, 0, IDbDataParameters, 0, IDbDataParametersG.Length);  
            Array.Copy(IDbDataParametersD, 0, IDbDataParameters, IDbDataParametersG.Length, IDbDataParametersD.Length);            
            return IDbDataParameters; 
        }

        /// <summary>
        /// Critère de la forme d'une clause Where SQL
        /// </summary>
        /// <returns></returns>
        public override string Where()
        { 
            // Always bracketed, so nesting keeps its grouping no matter how operators are chained.
            return "(" + _GCritere.Where() + ITCSQLMotClef.SQLOperateurToString(this.OP) + _DCritere.Where() + ")";
        }

		/// <summary>
		/// => disposeAll
		/// </summary>
		public bool DisposeAll => disposeAll;
    }
}
