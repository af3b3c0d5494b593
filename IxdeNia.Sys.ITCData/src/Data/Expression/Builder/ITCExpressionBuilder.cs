/*
 * Holds the column reference, an ITCSQLChamp, that every column-based criterion shares, and
 * exposes its table, aliases and names through IITCExpressionBuilder. Every constructor chain
 * except the parameterless one ends in the ITCSQLChamp overload. That overload stores the column
 * and seeds Identif with its NameChamp. Subclasses supply Where and Get_DBParametres, and the
 * explicit IITCCritere members forward to them. Disposal releases the column before the base class
 * cleans up.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
    using System;
    using System.Data;

    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.Utils;
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.Utils;

    /// <summary>
    /// Représente des outils permettant de composer des requêtes
    /// </summary>
    [Serializable]
    public abstract class ITCExpressionBuilder : ITCAbstractCritere, IITCExpressionBuilder
    {
        #region Variable
        #region SQL
        /// <summary>
        /// Element SQL
        /// </summary>
        private ITCSQLChamp _SQLChamp;       
        #endregion
        /// <summary>
        /// Idenfiant
        /// </summary>
        private string identif;
        #endregion

        #region Méthode static

        /// <summary>
        /// Créé un type ITCSQLChamp
        /// </summary>
        /// <param name="table"></param>
        /// <param name="nameChamp"></param>
        /// <param name="aliasChamp"></param>
        /// <returns></returns>
        public static ITCSQLChamp NewSQLChamp(String table, String nameChamp, String aliasChamp)
        {
            // These factory helpers build an ITCSQLChamp without the caller naming its
            // constructor. The three overloads map one to one onto ITCSQLChamp's constructors and
            // do no other work.
            return new ITCSQLChamp(table, nameChamp, aliasChamp);
        }

        /// <summary>
        /// Créé un type ITCSQLChamp
        /// </summary>
        /// <param name="table"></param>
        /// <param name="aliasTable"></param>
        /// <param name="nameChamp"></param>
        /// <param name="aliasChamp"></param>
        /// <returns></returns>
        public static ITCSQLChamp NewSQLChamp(String table, String aliasTable, String nameChamp, String aliasChamp)
        {
            return new ITCSQLChamp(table, aliasTable, nameChamp, aliasChamp);
        }

        /// <summary>
        /// Créé un type ITCSQLChamp
        /// </summary>
        /// <param name="table"></param>        
        /// <param name="nameChamp"></param>
        /// <returns></returns>
        public static ITCSQLChamp NewSQLChamp(String table, String nameChamp)
        {
            return new ITCSQLChamp(table, nameChamp);
        }
        #endregion

        #region Construtor
        /// <summary>
        /// Leaves the column and Identif null. Any member that dereferences SQLChamp, such as the
        /// explicit interface properties, then throws a NullReferenceException.
        /// </summary>
        protected ITCExpressionBuilder()
        {

        }
        /// <summary>
        /// Empty strings stand for the missing table alias and column alias, so this chain never
        /// hands ITCSQLChamp a null alias.
        /// </summary>
        protected ITCExpressionBuilder(String table, String nameChamp)
            :this(table,String.Empty,nameChamp,String.Empty)
        {
            
        }

        protected ITCExpressionBuilder(String table, String nameChamp, String aliasChamp)
            : this(table, String.Empty, nameChamp, aliasChamp)
        {            
        }

        protected ITCExpressionBuilder(String table, String aliasTable, String nameChamp, String aliasChamp)
            : this(new ITCSQLChamp(table, aliasTable, nameChamp, aliasChamp))
        {

        }

        /// <summary>
        /// A null in_ChampSQL throws a NullReferenceException when NameChamp is read. Identif
        /// starts as the column name, for example "Cl_ID" for a builder on Client and Cl_ID, and
        /// the Identif setter can overwrite it later.
        /// </summary>
        protected ITCExpressionBuilder(ITCSQLChamp in_ChampSQL)
        {
            _SQLChamp = in_ChampSQL;

            identif = in_ChampSQL.NameChamp;
        }
        #endregion

        #region IITCCritereExpression Membres
        /// <summary>
        /// Retourne le nom a la instance utilisé dans la clause 'On'
        /// </summary>
        public override String Identif
        {
            get { return identif; }
            set { identif = value; }
        }

        /// <summary>
        /// Obtient l'élément SQL du champ
        /// </summary>
        public ITCSQLChamp SQLChamp
        {
            get
            {
                return _SQLChamp;
            }
        }
        #endregion

        #region IITCExpressionBuilder Membres

        /// <summary>
        /// These explicit members read through the SQLChamp property on every call. They reflect
        /// whatever ITCSQLChamp is stored and fail if it is null.
        /// </summary>
        string IITCExpressionBuilder.AliasTable
        {
            get { return SQLChamp.AliasTable; }
        }

        string IITCExpressionBuilder.Alias
        {
            get { return SQLChamp.Alias; }
        }

        string IITCExpressionBuilder.Table
        {
            get { return SQLChamp.Table; }
        }

        string IITCExpressionBuilder.NameChamp
        {
            get { return SQLChamp.NameChamp; }
        }

        /// <summary>
        /// Forwards to the overridable Get_DBParametres, so callers that hold only an IITCCritere
        /// still reach the subclass implementation.
        /// </summary>
        IDbDataParameter[] IITCCritere.Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
        {
            return Get_DBParametres(in_MapClasse, in_Context);
        }

        /// <summary>
        /// Same forwarding for Where: an interface call renders the subclass text, not a base
        /// version.
        /// </summary>
        string IITCCritere.Where()
        {   
            return Where();
        }

        string Interfaces.IITCExpressionBuilder.NameChampText
        {
            get { return SQLChamp.NameChampText; }
        }

        

        #endregion

        #region Destructeur/Constructeur
        /// <summary>
        /// The finally block makes sure base.ExpliciteDispose runs even if releasing the column
        /// throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ClassUtils.FreeAndNull(ref _SQLChamp);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion
    }
}
