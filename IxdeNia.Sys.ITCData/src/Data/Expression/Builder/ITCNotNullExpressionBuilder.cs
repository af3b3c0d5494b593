using System;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
    /// <summary>
    /// ITCNotNullExpressionBuilder.
    /// </summary>
    /// <remarks>Class qui représente une condition WHERE du type SQL "IS NOT NULL".</remarks>
    /// <seealso cref="IxdeNia.Sys.ITCData.Data.Expression.Builder.ITCExpressionBuilder"/>
    [Serializable]
    public class ITCNotNullExpressionBuilder : ITCExpressionBuilder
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
        public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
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
        public ITCNotNullExpressionBuilder(string table, string nameChamp)
            : base(table, nameChamp)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCNotNullExpressionBuilder(string table, string nameChamp, string aliasChamp)
            : base(table, nameChamp, aliasChamp)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCNotNullExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp)
            : base(table, aliasTable, nameChamp, aliasChamp)
        {

        }

        public ITCNotNullExpressionBuilder(ITCSQLChamp in_ChampSQL)
            : base(in_ChampSQL)
		{
		}
        #endregion
    }
}
