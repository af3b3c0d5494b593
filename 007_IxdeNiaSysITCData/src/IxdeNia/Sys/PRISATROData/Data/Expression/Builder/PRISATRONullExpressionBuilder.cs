using System;
using System.Data;
using IxdeNia.Sys.PRISATROData.Data.ExpertSQL;
using IxdeNia.Sys.PRISATROData.Data.GMap.Interfaces;
using IxdeNia.Sys.PRISATROData.ManagerDrivers;

namespace IxdeNia.Sys.PRISATROData.Data.Expression.Builder
{
    /// <summary>
    /// PRISATRONullExpressionBuilder.
    /// </summary>
    /// <remarks>Class qui représente une condition WHERE du type SQL "IS NULL".</remarks>
    [Serializable]
    public class PRISATRONullExpressionBuilder : PRISATROExpressionBuilder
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
            // Produces e.g. "T.COL IS NULL".
            return SQLChamp.SqlNameChampText + " IS NULL";
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Overloads differ only in table and column naming.
        /// </summary>
        public PRISATRONullExpressionBuilder(string table, string nameChamp)
            : base(table, nameChamp)
        {

        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PRISATRONullExpressionBuilder(string table, string nameChamp, string aliasChamp)
            : base(table, nameChamp, aliasChamp)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public PRISATRONullExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp)
            : base(table, aliasTable, nameChamp, aliasChamp)
        {

        }

        public PRISATRONullExpressionBuilder(ITCSQLChamp in_ChampSQL)
            : base(in_ChampSQL)
		{
		}
        #endregion
    }
}
