/*
 * Describes one column of a SQL statement: its table, optional table alias, name and optional
 * column alias, each normalized by STRUtils.TrimUpperCase when set. SqlNameChampText renders the
 * qualified name, and NameChampText adds an AS clause. ToString, Equals and GetHashCode all go
 * through NameChampText, so a subclass that overrides it, such as the order-by column, also
 * changes how instances compare and hash.
 */
using System;
using System.Text;

using IxdeNia.Sys;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
	[Serializable()]
	public class ITCSQLChamp : ITCObject, ICloneable
	{
		#region variables
		/// <summary>
		/// Table and column name are fixed at construction; only the two aliases can change later.
		/// </summary>
		private readonly string table;
		private readonly string nameChamp;
        private string aliasTable = string.Empty;
		private string alias = string.Empty;
		#endregion

		#region propriétés
		#region Alias
		public string Alias
		{
			get { return this.alias; }
			set
			{
                alias = STRUtils.TrimUpperCase(value);
			}
		}
		#endregion
        #region AliasTable
        public string AliasTable
        {
            get { return this.aliasTable; }
            set
            {
                aliasTable = STRUtils.TrimUpperCase(value);
            }
        }
        #endregion
        #region Table
        public string Table
		{
			get { return this.table;}
		}
		#endregion
		#region NameChamp
		public string NameChamp
		{
			get { return this.nameChamp; }
		}
		#endregion
		#region SqlNameChampText
		/// <summary>
		/// When the table alias is set, it replaces the table name as the qualifier; the column
		/// alias is never included here.
		/// </summary>
		public virtual string SqlNameChampText
		{
			get
			{

				StringBuilder champ = new StringBuilder();

				if( STRUtils.IsNullOrEmpty( this.aliasTable ) )
				{
					champ.Append( this.Table );	
				}
				else
				{
					champ.Append( this.AliasTable );				
				}
			
				champ.Append( ".");
				champ.Append( this.NameChamp);                

				return champ.ToString();
			}
		}
		#endregion
		#region NameChampText
		public virtual string NameChampText
		{
			get
			{

				StringBuilder champ=new StringBuilder();
                
                if( STRUtils.IsNullOrEmpty( this.aliasTable ) )
                {
                    champ.Append( this.Table );	
                }
                else
                {
                    champ.Append( this.AliasTable );				
                }
				
                champ.Append( ".");
				champ.Append( this.NameChamp);
             
				// Example: table CLIENT, table alias C, column NOM and alias N give "C.NOM AS N";
				// with no aliases the result is "CLIENT.NOM".
				if (!STRUtils.IsNullOrEmpty(this.alias))
				{
					return STRUtils.Format("{0} AS {1}", champ.ToString(), this.Alias);										
				}

				return champ.ToString();
			}
		}
		#endregion
		#endregion

		#region méthodes
		#region Equals
		public override bool Equals(object obj)
		{
			try
			{
				// Equality compares the rendered texts through IdemTEXT, so two columns that
				// render the same are equal whatever their runtime type.
				return STRUtils.IdemTEXT(obj.ToString(), this.ToString());
			}
			catch (Exception ex)
			{
				throw ex;
			}			
		}
		#endregion
		#region GetHashCode
		public override int GetHashCode()
		{
			// Hashes the same text that Equals compares.
			return this.NameChampText.GetHashCode();
		}
		#endregion
		#region extend ToString
		public override string ToString()
		{
			return NameChampText;
		}
		#endregion
		#region extend Clone()
		public object Clone()
		{
			// The copy keeps the runtime type and takes the table, table alias, column and column alias.
			return this.MemberwiseClone();
		}
		#endregion		
		#endregion

		#region constructeur
		#region ITCSQLChamp
		/// <summary>
		/// Protected, so only subclasses use it; it leaves table and column name null.
		/// </summary>
		protected ITCSQLChamp()
		{ }
		#endregion
		#region ITCSQLChamp (string table, string nameChamp)
		public ITCSQLChamp(string table,string nameChamp)
			:this(table, string.Empty, nameChamp,string.Empty)
		{ }
		#endregion
        #region ITCSQLChamp (string table, string nameChamp, string aliasChamp)
        public ITCSQLChamp(string table, string nameChamp, string aliasChamp)
            : this(table, string.Empty, nameChamp, aliasChamp)
		{ }
		#endregion
		#region ITCSQLChamp (string table, string aliasTable, string nameChamp, string aliasChamp)
        /// <summary>
        /// The two- and three-argument constructors end here, passing empty aliases where none is
        /// given.
        /// </summary>
        public ITCSQLChamp(string table, string aliasTable, string nameChamp, string aliasChamp)
        {
            this.table = STRUtils.TrimUpperCase(table);
            this.nameChamp = STRUtils.TrimUpperCase(nameChamp);
            this.alias = STRUtils.TrimUpperCase(aliasChamp);
            this.aliasTable = STRUtils.TrimUpperCase(aliasTable);
        }
        #endregion
		#endregion
	}
}
