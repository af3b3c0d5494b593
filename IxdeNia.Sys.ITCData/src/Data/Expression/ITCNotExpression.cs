using System;
using System.Linq;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.ManagerDrivers;
namespace IxdeNia.Sys.ITCData.Data.Expression 
{
    /// <summary>
    /// Critère (expression) de négation
    /// </summary>
    [Serializable]
    public class ITCNotExpression : ITCAbstractCritere
	{

		/// <summary>
		/// La suppression se fait t'elle à la fermeture
		/// </summary>
		private readonly bool disposePredicat;

        /// <summary>
        /// Critère
        /// </summary>
        private IITCCritere critere;
       /// <summary>
       /// Valeur du nom
       /// </summary>
        private String identif;
        #region ITCAbstractCritere

        /// <summary>
        /// The inner criterion is freed only when ownership was passed in at construction; by
        /// default it is left for the caller.
        /// </summary>
        protected override void ExpliciteDispose()
        {
	        try
	        {
		        if(disposePredicat)
			        ClassUtils.FreeObject(this.critere);
	        }
	        finally
	        {
				base.ExpliciteDispose();
	        }
        }
		#endregion

		#region properties
		/// <summary>
		/// La suppression se fait t'elle à la fermeture
		/// </summary>
		public bool DisposePredicat => disposePredicat;

        #endregion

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

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="in_Critere">Critère à fragmenter</param>
	   public ITCNotExpression(IITCCritere in_Critere) : this(in_Critere, false)
	   {

	   }

	   /// <summary>
	   /// Constructeur
	   /// </summary>
	   /// <param name="in_Critere">Critère à fragmenter</param>
	   /// <param name="disposePredicat">active la libération du  critère à cellu de la class(utile pour les objet non managé)</param>
	   public ITCNotExpression(IITCCritere in_Critere,bool disposePredicat)
	   {
		   critere = in_Critere;
		   // The identifier is copied from the inner criterion, so a NOT compares equal to its
		   // operand under Equals.
		   identif = in_Critere.Identif;
		   this.disposePredicat = disposePredicat;
	   }

        /// <summary>
        /// Nom SQL du critère
        /// </summary>
        /// <returns>Nom SQL du critère</returns>
        public override string ToString() => Where();

	    /// <summary>
        /// Transforme une expression en liste de paramètres de connexion OLEDB de base de donnée en tenant compte du contexte
        /// rend un tableau de paramètre vide(aucun élément) s'il ne contient pas de paramètre mais jamais null
        /// </summary>
        /// <param name="in_MapClasse">Classe mappée à utiliser(le champ est déjà défini dans ce cas)</param>
        /// <param name="in_Context">Gestionnaire de base du contexte de la génération </param>
        /// <returns>Paramètres de Connexion OLEDb</returns>
        public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
        {
            // NOT adds no parameter of its own; it returns exactly the inner criterion's
            // parameters.
            return critere.Get_DBParametres(in_MapClasse, in_Context); 
        }

        /// <summary>
        /// Critère de la forme d'une clause Where SQL
        /// </summary>
        /// <returns></returns>
        public override string Where()
        { 
            // No brackets are added here; a simple operand gives for example "NOT T.A IS NULL",
            // while logic expressions bring their own brackets.
            return STRUtils.Format("NOT {0}",new object[1]{critere.Where()});
        }
    }
}
