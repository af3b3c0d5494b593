/*
 * Holds the ordered columns selected from one table, along with that table's name and alias.
 * Columns added through AddChamp take the current table name and alias. Changing AliasTable later
 * pushes the new alias into every column already held, so all columns share one qualifier.
 * ChampsName and ChampsNameText join the columns into comma-separated lists, either bare or fully
 * rendered.
 */
using System.Collections.Generic;
using System.Text;

using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
	public sealed class ITCSQLChamps : ITCObject
	{
		#region variables
		private string tableName;
		private string aliasTable;
        private List<ITCSQLChamp> champs;
		#endregion

		#region propriétés
		#region TableName
		public string TableName
		{
			get { return this.tableName; }
			set { tableName = STRUtils.TrimUpperCase(value); }
		}
		#endregion
        #region AliasTable
        public string AliasTable
        {
            get { return this.aliasTable; }

            set
            {
                // Nothing happens when the new value matches the current one through IdemTEXT, so
                // an unchanged alias does not rewrite the columns.
                if (!STRUtils.IdemTEXT(value, this.aliasTable))
                {
                    this.aliasTable = STRUtils.TrimUpperCase(value);

                    this.ChangeAliasTable(this.aliasTable);
                }
            }
        }
        #endregion
        #region Champs
        public List<ITCSQLChamp> Champs
        {
            get { return this.champs; }
        }
        #endregion
        #endregion

		#region méthodes
		#region Dispose
		protected override void ExpliciteDispose()
		{
			base.ExpliciteDispose();

			// The columns belong to this set and are cleared and disposed with it.
			CollectionUtils.ClearAndDispose((System.Collections.IList)champs);
		}
		#endregion
		#region ChangeAliasTable
		private void ChangeAliasTable(string aliasTable)
		{
			foreach (ITCSQLChamp champ in this.champs)
			{
				champ.AliasTable = aliasTable;
			}
		}
		#endregion
		#region ChampsName
		public string ChampsName()
		{
			StringBuilder champs = new StringBuilder(string.Empty);

			foreach (ITCSQLChamp champ in this.champs)
			{
				champs.Append(champ.NameChamp + ",");
			}

			// Example: columns ID and NOM give "ID,NOM" once TrimSpe removes the trailing comma.
			return STRUtils.TrimSpe(champs.ToString(), ",");
		}
        #endregion
        #region ChampsNameText
        public string ChampsNameText()
        {
            StringBuilder champs = new StringBuilder(string.Empty);

            foreach (ITCSQLChamp champ in this.champs)
            {
                // The same list, with each column rendered as NameChampText, e.g. "T.ID,T.NOM AS
                // N".
                champs.Append(champ.NameChampText + ",");
            }

            return STRUtils.TrimSpe(champs.ToString(), ",");
        }
		#endregion
		#region AddChamp
		internal void AddChamp(string nameChamp, string alias)
		{
			ITCSQLChamp champ = new ITCSQLChamp(this.tableName,nameChamp,alias);

            // Set after construction through the column's setter, which normalizes it.
            champ.AliasTable = aliasTable;

			this.champs.Add(champ);
		}
		#endregion		
		#endregion

		#region constructeur
		#region ITCSQLChamps
		internal ITCSQLChamps()
			: this(string.Empty, string.Empty)
		{
		}
		#endregion
        #region ITCSQLChamps
        internal ITCSQLChamps(string nameTable, string tableAlias)
        {
            this.tableName = STRUtils.TrimUpperCase(nameTable);
            this.aliasTable = tableAlias;

            this.champs = new List<ITCSQLChamp>(10);
        }
        #endregion
		#endregion
	}
}
