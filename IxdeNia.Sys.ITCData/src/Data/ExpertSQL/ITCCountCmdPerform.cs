/*
 * Builds a scalar COUNT command against one table, with an optional filter taken from a predicate.
 * The constructor checks the table name and also uses it as the alias. On each read, CommandText
 * asks ITCSQLMotClef.InternalCommandeSelectCountPerform for the count statement and appends a
 * WHERE clause from the predicate's Where() when one is set. The predicate can be replaced at any
 * time, and the next read of CommandText reflects the change.
 */
using System;
using System.Data;
using System.Text;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("TableName = {TableName}")]
    public sealed class ITCCountCmdPerform : ITCAbstractCommande, IITCCountSqlCommand, IITCPredicateSQLCommande, IITCSQLCommande
    {
        #region CONSTANTES ET VARIABLES DE CLASSE
        private const string cst_FormatAlias = "COUNT_{0}";
        private string cst_PatternWhere = "WHERE {0}";
        #endregion
        #region variables
        /// <summary>
        /// Filled by the constructor from the table name.
        /// </summary>
        private string _AliasTable = null;
        private string _TableName = null;
        private IITCCritere predicate = null;
        #endregion

        #region propriétés
        #region Predicate
        public IITCCritere Predicate
        {
            set { predicate = value; }
            get { return predicate; }
        }
        #endregion
        #region AliasTable
        /// <summary>
        /// A null or empty value raises AliasTableException.
        /// </summary>
        public string AliasTable
        {
            get { return _AliasTable; }
            set 
            { 
              _AliasTable = value;
              if (STRUtils.IsNullOrEmpty(_AliasTable))
              {
                throw new AliasTableException("AliasTable ne peut pas être à null ou vide!");
              }
            }
        }
        #endregion
        #region concrétises CommandText
        public override string CommandText
        {
            get
            {
                StringBuilder tsql = new StringBuilder();

                tsql.Append(ITCSQLMotClef.InternalCommandeSelectCountPerform(_TableName, AliasTable));

                // Without a predicate, the statement counts all rows of the table.
                if (predicate != null)
                {
                    tsql.AppendFormat(cst_PatternWhere, predicate.Where());
                }

                return tsql.ToString();
            }
        }
        #endregion
        #region concrétises Commande                
        public override CommandType Commande
        {
            get { return CommandType.Text; }
        }
        #endregion
        #region concrétises TypeRequete                
        public override ITCTypeRequete TypeRequete
        {
            // Marked scalar because the command yields a single count value.
            get { return ITCTypeRequete.tr_Scalar; }
        }
        #endregion
        #region Override TableName
        public override string TableName
        {
            get { return _TableName; }
        }
        #endregion
        #endregion

        #region constructeur
        #region ITCCountCmdPerform
        public ITCCountCmdPerform(string in_TableName)
        {
            // Checked before anything is stored, so an empty name fails with
            // EmptyNameTableException while the object is being built.
            if (STRUtils.IsNullOrEmpty(in_TableName))
            {
                throw new EmptyNameTableException("Table name not specified");
            }

            _TableName = in_TableName;
            // The alias is the table name itself, set through the AliasTable setter and its check.
            AliasTable = in_TableName;
        }
        #endregion       
        #endregion
    }
}
