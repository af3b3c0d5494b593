using System;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
	/// <summary>
	/// Order-by column rendered as the column alias, or qualifier plus column name when there is no
	/// alias or the alias is the column's name, never with "AS".
	/// </summary>
	[Serializable()]
	public sealed class ITCSQLChampOrderBy : ITCSQLChamp
	{
		#region propriétés
		#region extends NameChampText
		public override string NameChampText
		{
			get
			{
			    string champ;
                if( STRUtils.IsNullOrEmpty( this.AliasTable ) )
                {
                    champ= this.Table;	
                }
                else
                {
                    champ= this.AliasTable;				
                }

                string alias;
                if( STRUtils.IsNullOrEmpty( this.Alias ) )
                {
                    alias = this.NameChamp;	
                }
                else
                {
                    alias = this.Alias;				
                }

                // Example: table T, column NAME, alias N gives "N", which lets ORDER BY refer to
                // a selected alias; without alias, or with the alias NAME, it gives "T.NAME".
                return STRUtils.IsNullOrEmpty( this.Alias ) || STRUtils.IdemTEXT( this.Alias, this.NameChamp ) ? champ + "." + alias : alias;
			}
		}
		#endregion
		#endregion
		#region constructeur
		#region ITCSQLChampOrderBy
		internal ITCSQLChampOrderBy(string table, string nameChamp, string aliasChamp)
			: base(table, string.Empty, nameChamp, aliasChamp)
		{}
        internal ITCSQLChampOrderBy(string table, string aliasTable, string nameChamp, string aliasChamp)
            : base(table, aliasTable, nameChamp, aliasChamp)
        { }
		internal ITCSQLChampOrderBy(string table, string nameChamp)
			: this(table, nameChamp, string.Empty)
		{ }
		#endregion
		#endregion

	}
}
