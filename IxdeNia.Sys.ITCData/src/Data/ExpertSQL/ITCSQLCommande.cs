/*
 * Wraps a SQL text written by the caller, with its command type and query kind, and adds a filter
 * and ordering whenever CommandText is read. The filter comes either from a raw Where string or
 * from a predicate object. Each of the two setters clears the other, so normally only one is in
 * effect, and CommandText uses the predicate first. OrderBy and OrderbyType are turned into an
 * ORDER BY clause by ITCSQLStringUtils.OrderBy. The table name is empty unless SetTableName is
 * called.
 */
using System;
using System.Data;
using System.Text;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    public sealed class ITCSQLCommande : ITCAbstractCommande, IITCPredicateSQLCommande, IITCSQLCommande
	{
		#region variables
		private CommandType commande;
		private ITCTypeRequete typeRequete;
		private string where;
        private IITCCritere predicate = null;
		/// <summary>
		/// Null or empty means no ordering is appended.
		/// </summary>
		private string orderBy = null;
		private TypeOrderBy orderbyType = TypeOrderBy.Defaut;
		private string commandeText;
		private string tableName = string.Empty;
		#endregion

		#region propriétés
		#region OrderbyType
		public TypeOrderBy OrderbyType
		{
			get { return this.orderbyType; }
			set { this.orderbyType = value; }
		}
		#endregion
		#region OrderBy
		public string OrderBy
		{
			get { return this.orderBy; }
			set { this.orderBy = value; }
		}
		#endregion
		#region TableName
		public override string TableName
		{
			get { return tableName; }
		} 		
		#endregion
		#region extend CommandText {get;}
		public override string CommandText
		{
			get
			{
                string cst_PatternWhere = "WHERE {0}";

				// Without a filter the text is returned with only the OrderBy, if set,
				// appended.
				if (STRUtils.IsNullOrEmpty(this.where) && this.predicate == null)
				{
					if (STRUtils.IsNullOrEmpty(orderBy))
					{
						return this.commandeText;
					}
					return this.commandeText + " " + ITCSQLStringUtils.OrderBy(this.orderBy, this.orderbyType);
				}

				// Example: text "SELECT * FROM T" with Where "ID = @ID" and OrderBy "NOM" gives
				// "SELECT * FROM T WHERE ID = @ID " followed by the ORDER BY text from
				// ITCSQLStringUtils.OrderBy.
				StringBuilder cmd = new StringBuilder(this.commandeText);

				cmd.Append(" ");

                // The predicate wins if both are set. This can happen because assigning an empty
                // Where or a null predicate clears nothing.
                if (this.predicate != null)
                {
                    cmd.AppendFormat( cst_PatternWhere, this.predicate.Where());                    
                }
                else
                {
                    cmd.AppendFormat( cst_PatternWhere, this.where);
                } 

				if (!STRUtils.IsNullOrEmpty(orderBy))
				{
                    cmd.Append(" ");
					cmd.Append(ITCSQLStringUtils.OrderBy(this.orderBy, this.orderbyType));
				}

				return cmd.ToString();
			}
		}
		#endregion
		#region extend Commande
		public override System.Data.CommandType Commande
		{
			get { return this.commande; }
		}
		#endregion
		#region extends TypeRequete {get;}
		public override ITCTypeRequete TypeRequete
		{
			get { return this.typeRequete; }
		}
		#endregion

		#region Where
		/// <summary>
		/// Renseigne la clause where conforme à la syntaxe SQL FORMAT ANSI.
        /// Peut contenir des parametres sql.
		/// </summary>
		public string Where
		{
			set
            {
                this.where = value;
                // Only a non-empty string clears the predicate; assigning null or empty leaves it
                // in place.
                if (!STRUtils.IsNullOrEmpty(this.where))
                {
                    this.predicate = null;
                }
            }
			get { return this.where; }
		}
		#endregion
		#region Predicate
		/// <summary>
		/// Renseigne la clause where.
		/// </summary>
		public IITCCritere Predicate
		{
			set
            {
                this.predicate = value;
                // Only a non-null predicate clears the raw Where.
                if (this.predicate != null)
                {
                    this.where = null;
                }
            }
			get { return this.predicate; }
		}
		#endregion
		#endregion

		#region méthodes
		#region SetTableName
		/// <summary>
		/// Read by ITCCountCommande when it wraps this command, and that class needs a non-empty
		/// name.
		/// </summary>
		public void SetTableName(string tableName)
		{
			this.tableName = tableName;
		}
		#endregion
		#endregion

		#region constructeur
		#region ITCSQLCommande
        public ITCSQLCommande(string commandeText, ITCTypeRequete typeRequete)
            : this(commandeText, CommandType.Text, typeRequete)
		{ }
		#endregion
		#region ITCSQLCommande
        /// <summary>
        /// Defaults to CommandType.Text and a select query.
        /// </summary>
        public ITCSQLCommande(string commandeText)
            : this(commandeText, CommandType.Text, ITCTypeRequete.tr_Select)
		{ }
		#endregion
		#region ITCSQLCommande
        public ITCSQLCommande(string commandeText, CommandType commande)
            : this(commandeText, commande, ITCTypeRequete.tr_Select)
		{ }
		#endregion
		#region ITCSQLCommande
		public ITCSQLCommande(string commandeText, CommandType commande, ITCTypeRequete typeRequete)
		{
            // A null or empty text is rejected with ITCArgNullException before any field is set.
            if (STRUtils.IsNullOrEmpty(commandeText))
            {
                throw new ITCArgNullException("commandeText");
            }            

            this.commandeText = commandeText;
            this.commande = commande;            
			this.typeRequete = typeRequete;
		}
		#endregion
		#endregion

    }
}
