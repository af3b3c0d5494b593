/*
 * Holds the columns of an ORDER BY and renders them into one clause, which OrderByText caches
 * until the next AddChamp. Columns arrive either as ready ITCSQLChampOrderBy objects or are built
 * from table, table alias, column and column alias. BuildChampOrderBy joins their NameChampText
 * with commas. The name given at construction is read through Name and OrderByName. Disposal
 * passes the column list to CollectionUtils.ClearAndDispose.
 */
using System;
using System.Collections.Generic;
using System.Text;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
	/// <summary>
	/// ORDER BY clause for a select, built from its columns and one direction applied after the
	/// last column.
	/// </summary>
	[Serializable()]
	public sealed class ITCSQLOrderBy : ITCObject
	{
		#region variables
		/// <summary>
		/// Label given at construction; Name can replace it, and OrderByName reads the same field.
		/// </summary>
		private string name;
		private List<ITCSQLChampOrderBy> champs;
		/// <summary>
		/// Cached clause text, where empty means not built. With no columns it stays empty, so each
		/// read retries and still returns empty.
		/// </summary>
		private string sqlOrderBy;
		/// <summary>
		/// Direction fixed by the constructor; nothing here changes it later.
		/// </summary>
		private TypeOrderBy orderByType;
		#endregion

		#region propriétés
		#region Name
		internal string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}
		#endregion
		#region OrderByText
		public string OrderByText
		{
			get
			{
								
				// The rendered clause is cached; AddChamp resets it to empty so the next read
				// rebuilds it.
				if (STRUtils.IsNullOrEmpty(this.sqlOrderBy))
				{
					// With no columns the clause stays empty, so a select renders no ORDER BY.
					if (champs.Count> 0)
					{
						switch (this.orderByType)
						{
							case TypeOrderBy.Defaut:
								// Direction is written once after all columns, e.g. "ORDER BY
								// T.A,T.B DESC" sorts only B descending explicitly.
								this.sqlOrderBy = STRUtils.Format("ORDER BY {0} {1}",
							                                      BuildChampOrderBy(),
							                                      string.Empty);

								break;
							case TypeOrderBy.ASC:
								this.sqlOrderBy = STRUtils.Format("ORDER BY {0} {1}",
							                                      BuildChampOrderBy(),
							                                      "ASC");
								break;
							case TypeOrderBy.DESC:
								this.sqlOrderBy = STRUtils.Format("ORDER BY {0} {1}",
							                                      BuildChampOrderBy(),
							                                      "DESC");
								break;
							//Should Not Happen
							default:
								// A value outside the three handled cases throws with the value's
								// name as message, leaving the cache empty.
								throw new ITCException(orderByType.ToString());                                
						}						
					}
					
					return this.sqlOrderBy;
				}

				return this.sqlOrderBy;
			}
		}
		#endregion
		#region OrderByName
		public string OrderByName
		{
			get { return this.name; }
		}
		#endregion
		#endregion

		#region méthodes
		#region BuildChampOrderBy
        private string BuildChampOrderBy()
        {
            StringBuilder sbldChamp = new StringBuilder(string.Empty);

            foreach (ITCSQLChampOrderBy champ in this.champs)
            {
                // Each column renders without AS, as its alias or as qualifier plus column name.
                sbldChamp.Append(champ.NameChampText + ",");
            }
                        
            // Drops the trailing comma, so "T.A,T.B," becomes "T.A,T.B".
            return STRUtils.TrimSpe(sbldChamp.ToString(), ",");
        }
		#endregion
		#region Dispose
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();

			CollectionUtils.ClearAndDispose((System.Collections.IList)champs);
		}
		#endregion
		#region AddChamp
		internal void AddChamp(ITCSQLChampOrderBy sqlChampOrderBy)
		{
			this.champs.Add(sqlChampOrderBy);
			this.sqlOrderBy = string.Empty;
		}
		#endregion
		#region AddOrderByExpression
		/// <summary>
		/// Builds the column from its parts, then appends it and resets the cache like the other
		/// overload; call order sets column order in the clause.
		/// </summary>
		internal void AddChamp(string nameTable, string aliasTable, string nameChamp, string aliasChamp)
		{
			ITCSQLChampOrderBy champ;

			champ = new ITCSQLChampOrderBy(nameTable, aliasTable, nameChamp, aliasChamp);

			this.champs.Add(champ);
			this.sqlOrderBy = string.Empty;
		}
		#endregion
		#region extend Tostring
		public override string ToString()
		{
			return OrderByText;
		}
		#endregion
		#endregion

		#region constructeur
		#region ITCSQLOrderBy
		internal ITCSQLOrderBy()
			: this(string.Empty,TypeOrderBy.Defaut)
		{
		}
		#endregion
		#region ITCSQLOrderBy
		internal ITCSQLOrderBy(string OrberByName, TypeOrderBy orderByType)
		{
			this.name = OrberByName;
			// Starts empty, so OrderByText returns an empty string until a column is added.
			this.champs = new List<ITCSQLChampOrderBy>(3);
			this.sqlOrderBy = string.Empty;
			this.orderByType = orderByType;
		}
		#endregion
		#endregion
	}
}
