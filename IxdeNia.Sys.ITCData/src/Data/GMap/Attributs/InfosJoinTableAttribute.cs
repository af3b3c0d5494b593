/*
 * Carries the settings of one SQL join between a parent and a child table, each with a join column
 * and an optional alias. AllowMultiple lets a class declare several joins, and Inherited = false
 * keeps them off derived classes.
 */
using System;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    #region InfosJoinTableAttribute

    /// <summary>
    /// Join between the parent table (of the mapped class when left empty) and a child table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public class InfosJoinTableAttribute : ITCBaseAttribute
    {
        /// <summary>
        /// Not readonly: SetTableParent can replace it after construction.
        /// </summary>
        private string parentTable;
        private readonly string parent_Champ;
        private readonly string enfantTable;
        private readonly string enfant_Champ;
        /// <summary>
        /// Aliases default to empty rather than null.
        /// </summary>
        private string aliasTableParent = string.Empty;
        private string aliasTableEnfant = string.Empty;
        /// <summary>
        /// Inner join unless Jointure is set in the attribute usage.
        /// </summary>
        private TypeSQLJoin jointure = TypeSQLJoin.sj_Inner;

        public string ParentTable { get { return parentTable; } }
        public string Parent_Champ { get { return parent_Champ; } }
        public string EnfantTable { get { return enfantTable; } }
        public string Enfant_Champ { get { return enfant_Champ; } }

        public string AliasTableParent
        {
            get { return aliasTableParent; }
            set { aliasTableParent = value; }
        }

        public string AliasTableEnfant
        {
            get { return aliasTableEnfant; }
            set { aliasTableEnfant = value; }
        }

        public TypeSQLJoin Jointure
        {
            get { return jointure; }
            set { jointure = value; }
        }

        internal void SetTableParent(string tableName)
        {
            parentTable = tableName;
        }

        public InfosJoinTableAttribute(string parentTable, string parentChamp, string tableEnfant, string enfantChamp)
        {
            // Values are stored as given, without checks; the argument order is parent table,
            // parent column, child table, child column.
            this.parentTable = parentTable;
            this.parent_Champ = parentChamp;
            this.enfantTable = tableEnfant;
            this.enfant_Champ = enfantChamp;
        }
    }
    #endregion InfosJoinTableAttribute
}
