using System;
using System.Data;
using IxdeNia.Sys.PRISATROData.Data.ExpertSQL;
using IxdeNia.Sys.PRISATROData.Data.GMap.Interfaces;
using IxdeNia.Sys.PRISATROData.ManagerDrivers;

namespace IxdeNia.Sys.PRISATROData.Data.Expression.Builder
{
    /// <summary>
    /// PRISATRONotNullExpressionBuilder.
    /// </summary>
    /// <remarks>Class qui représente une condition WHERE du type SQL "IS NOT NULL".</remarks>
    /// <seealso cref="IxdeNia.Sys.PRISATROData.Data.Expression.Builder.PRISATROExpressionBuilder"/>
    [Serializable]
    public class PRISATRONotNullExpressionBuilder : PRISATROExpressionBuilder
    {
        #region methode
        /// <summary>
        /// Gives the SQL fragment itself, which is handy when debugging.
        /// </summary>
        public override string ToString()
        {
            return Where();
        }

        /// <summary>
        /// An IS NOT NULL test carries no value, so there is nothing to bind.
        /// </summary>
        public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, PRISATROManagerDriver in_Context)
        {
            return NoParam;
        }

        /// <summary>
        /// Methode permettant de générer la requête SQL de cet objet.
        /// </summary>
        /// <returns>Code SQL de l'objet</returns>
        public override string Where()
        {
            // Produces e.g. "T.COL IS NOT NULL"; the text carries no value to bind.
            return SQLChamp.SqlNameChampText + " IS NOT NULL";
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The overloads only choose how the column and table are named in the output.
        /// </summary>
        public PRISATRONotNullExpressionBuilder(string table, string nameChamp)
            : base(table, nameChamp)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PRISATRONotNullExpressionBuilder(string table, string nameChamp, string aliasChamp)
            : base(table, nameChamp, aliasChamp)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PRISATRONotNullExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp)
            : base(table, aliasTable, nameChamp, aliasChamp)
        {

        }

        public PRISATRONotNullExpressionBuilder(ITCSQLChamp in_ChampSQL)
            : base(in_ChampSQL)
		{
		}
        #endregion
    }
}
