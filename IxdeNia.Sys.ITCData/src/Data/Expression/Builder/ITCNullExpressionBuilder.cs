using System;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
    /// <summary>
    /// ITCNullExpressionBuilder.
    /// </summary>
    /// <remarks>Class qui représente une condition WHERE du type SQL "IS NULL".</remarks>
    [Serializable]
    public class ITCNullExpressionBuilder : ITCExpressionBuilder
    {
        #region methode
        /// <summary>
        /// Returns the SQL fragment so the object reads as its condition when inspected.
        /// </summary>
        public override string ToString()
        {
            return Where();
        }

        /// <summary>
        /// An IS NULL test binds no value.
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
            // Produces e.g. "T.COL IS NULL".
            return SQLChamp.SqlNameChampText + " IS NULL";
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Overloads differ only in table and column naming.
        /// </summary>
        public ITCNullExpressionBuilder(string table, string nameChamp)
            : base(table, nameChamp)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCNullExpressionBuilder(string table, string nameChamp, string aliasChamp)
            : base(table, nameChamp, aliasChamp)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCNullExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp)
            : base(table, aliasTable, nameChamp, aliasChamp)
        {

        }

        public ITCNullExpressionBuilder(ITCSQLChamp in_ChampSQL)
            : base(in_ChampSQL)
		{
		}
        #endregion
    }
}
