/*
 * Builds a SELECT statement from the column body, the FROM table, joins, TOP and DISTINCT options,
 * a NOLOCK hint, the merged WHERE clause and an optional ORDER BY. CommandText assembles these
 * pieces on every read, so settings changed between reads show up in the next text. Joins are kept
 * in an ITCJoins collection that the query owns and disposes with itself.
 */
using System;
using System.Text;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    [Serializable]
    public sealed class ITCSelectRequete: ITCCorpsRequete
    {
		#region variables
		private ITCSQLOrderBy orderBy = null;
		private ITCJoins jointures = new ITCJoins();
		private bool isDistinct = false;
		private bool isTop = false;
		private int topN = 0;
		private bool includWithNoLock = false;
		#endregion

		#region propriétés
		#region InternalOrderBy
		internal ITCSQLOrderBy OrderBy
		{
			get { return this.orderBy; }
			set { this.orderBy = value; }
		}
		#endregion
		#region IncludWithNoLock
		public bool IncludWithNoLock
		{
			get { return this.includWithNoLock; }
			internal set { includWithNoLock = value; }
		}
		#endregion
		#region IsTop
		public bool IsTop
		{
			// Example: setting IsTop to true with TopN at 0 still reads false, so no TOP clause is
			// written until TopN is positive.
			get { return this.isTop && (topN > 0); }
			set { this.isTop = value; }
		}
		#endregion
		#region TopN
		public int TopN
		{
			get { return this.topN; }
			set
			{
				topN = value;
			}
		}
		#endregion
		#region IsDistinct
		public bool IsDistinct
		{
			get { return this.isDistinct; }
			set { this.isDistinct = value; }
		}
		#endregion
		#region OrderByText
		public string OrderByText
		{
			get
			{
				if (this.OrderBy != null)
				{
					return OrderBy.OrderByText;
				}

				return string.Empty;
			}
		}
		#endregion
		#region extends ITCAbstractCommande.TypeRequete
		public override ITCTypeRequete TypeRequete
		{
			get { return ITCTypeRequete.tr_Select; }
		}
		#endregion
		#region JoinText
		public string JoinText
		{
			get
			{
				return STRUtils.TrimUpperCase(jointures.ToString());
			}
		}
		#endregion
		#region JoinChampText
		public string JoinChampText
		{
			get
			{
				return STRUtils.TrimUpperCase(jointures.ChampsSelect);
			}
		}
		#endregion
		#region override CommandText
		public override string CommandText
		{
			get
			{
				StringBuilder SelectChamp = new StringBuilder(this.Corps);
				string selectSQL = null;

				// Select avec jointures ?
				if (jointures.Count > 0)
				{
					// The join collection is given the main table before its field list and join
					// text are read.
					jointures.TableMaitre = From;
					SelectChamp.AppendFormat("," + JoinChampText);

					// TrimSpe removes a dangling comma, as in the column lists of ITCSQLChamps.
					selectSQL = STRUtils.Format(STRUtils.TrimSpe(SelectChamp.ToString(), ","));
				}
				else // select simple
				{
					selectSQL = Corps;
				}

				if (IsTop)
				{
					// Example: TopN 10 turns "A,B" into "TOP (10) A,B".
					selectSQL = STRUtils.Format("TOP ({0}) {1}", TopN, selectSQL);
				}

				string table = string.Empty;
				if (includWithNoLock)
				{
					// Example: From "T" becomes "T WITH(NOLOCK)".
					table = STRUtils.Format("{0} WITH(NOLOCK)", From);
				}
				else
				{
					table = From;
				}
				
				if (isDistinct)
				{
					// When the join, WHERE or ORDER BY parts are empty, they leave only extra
					// spaces in the text.
					return STRUtils.Format("SELECT DISTINCT {0} FROM {1} {2} {3} {4}", selectSQL, table, JoinText,this.Requete_Where, OrderByText);
				}
				else
				{
					return STRUtils.Format("SELECT {0} FROM {1} {2} {3} {4}", selectSQL, table, JoinText, this.Requete_Where, OrderByText);
				}
			}
		}
		#endregion
		#endregion

		#region méthodes
		#region Dispose
		protected override void ExpliciteDispose()
		{
			try
			{
				base.ExpliciteDispose();
			}
			finally
			{
				// Placed in finally so the joins are cleared and disposed even if the base
				// disposal throws.
				CollectionUtils.ClearAndDispose((System.Collections.IList)jointures);
			}
		}
		#endregion
		#region AddJointure
		internal void AddJointure(ITCSelectJoin jointure)
		{
			jointures.Add(jointure);
		}

		/// <summary>
		/// Creates the join from the table and column names, adds it to the collection and returns
		/// it to the caller.
		/// </summary>
		public ITCSelectJoin AddJointure(string tableParent, string tableEnfant, TypeSQLJoin jointure,
										string enfantChamp, string parentChamp)
		{
			ITCSelectJoin sJointure = new ITCSelectJoin(tableParent, tableEnfant, jointure, enfantChamp, parentChamp);

			jointures.Add(sJointure);

			return sJointure;
		}
		#endregion
		#endregion

		#region constructeur
		#region ITCSelectRequete
		public ITCSelectRequete(string tableName)
			: base()
		{
			// Goes through the From setter, so the name is normalized by TrimUpperCase.
			this.From = tableName;
		}
		#endregion
		#endregion
	}
}
