/*
 * Declares how classes map to the database. MapInfosORAttribute ties a class to a table, and
 * OverrideMapInfosORAttribute ties a derived class to its own table plus the link to its base
 * class's table. ListMapFieldAttribute marks a member holding child items, and
 * OrderByMappingAttribute names sort orders. The two class mappings share BaseMapInfosORAttribute,
 * which receives the table name, and are told apart through IsOverride; AllowMultiple = false
 * allows one of each per class.
 */
using System;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Classes;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    /// <summary>
    /// Maps a class on its table.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class MapInfosORAttribute : BaseMapInfosORAttribute
    {
        /// <summary>
        /// Marks a plain mapping, as opposed to the override mapping below.
        /// </summary>
        internal override bool IsOverride { get { return false; } }

        public MapInfosORAttribute(string tableName) : base(tableName) { }
    }

    /// <summary>
    /// Maps a class deriving from a mapped class on its own table, joined to the base class's
    /// table through NameLiaisonBaseClasse (member of the base class) and
    /// NameSQLLiaisonOverrideClasse (column of this table).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public class OverrideMapInfosORAttribute : BaseMapInfosORAttribute
    {
        private readonly string nameLiaisonBaseClasse;
        private readonly string nameSQLLiaisonOverrideClasse;
        /// <summary>
        /// Cascade mode defaults to Select.
        /// </summary>
        private TypeCascade modeCascade = TypeCascade.Select;
        /// <summary>
        /// Joins to the base table by default, with an inner join unless OverrideTypeSQLJoin is
        /// set.
        /// </summary>
        private bool overrideToJoin = true;
        private TypeSQLJoin overrideTypeSQLJoin = TypeSQLJoin.sj_Inner;
        /// <summary>
        /// Defaults to InheritedAll.
        /// </summary>
        private ParametreOverrideSQLListe paramOverrideSQLListe = ParametreOverrideSQLListe.InheritedAll;

        internal override bool IsOverride { get { return true; } }

        public string NameLiaisonBaseClasse { get { return nameLiaisonBaseClasse; } }
        public string NameSQLLiaisonOverrideClasse { get { return nameSQLLiaisonOverrideClasse; } }

        public TypeCascade ModeCascade
        {
            get { return modeCascade; }
            set { modeCascade = value; }
        }

        public bool OverrideToJoin
        {
            get { return overrideToJoin; }
            set { overrideToJoin = value; }
        }

        public TypeSQLJoin OverrideTypeSQLJoin
        {
            get { return overrideTypeSQLJoin; }
            set { overrideTypeSQLJoin = value; }
        }

        public ParametreOverrideSQLListe ParamOverrideSQLListe
        {
            get { return paramOverrideSQLListe; }
            set { paramOverrideSQLListe = value; }
        }

        public OverrideMapInfosORAttribute(string tableName, string nameLiaisonBaseClasse, string nameSQLLiaisonOverrideClasse)
            : base(tableName)
        {
            // The base-class member and this table's column are fixed at construction; only the
            // options above can be set by name in the attribute usage.
            this.nameLiaisonBaseClasse = nameLiaisonBaseClasse;
            this.nameSQLLiaisonOverrideClasse = nameSQLLiaisonOverrideClasse;
        }
    }

    /// <summary>
    /// Member holding a list (IITCListQuery, e.g. ITCListItemOM) of items of TypeItemList, joined on
    /// ParentChamp / EnfantChamp.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class ListMapFieldAttribute : ITCBaseAttribute
    {
        /// <summary>
        /// Type of each list item; the item type and join columns are fixed by the constructor,
        /// while ModeCascade defaults to Select.
        /// </summary>
        private readonly Type typeItemList;
        private readonly string parentChamp;
        private readonly string enfantChamp;
        private TypeCascade modeCascade = TypeCascade.Select;

        public Type TypeItemList { get { return typeItemList; } }
        public string ParentChamp { get { return parentChamp; } }
        public string EnfantChamp { get { return enfantChamp; } }

        public TypeCascade ModeCascade
        {
            get { return modeCascade; }
            set { modeCascade = value; }
        }

        public ListMapFieldAttribute(Type typeItemList, string parentChamp, string enfantChamp)
        {
            this.typeItemList = typeItemList;
            this.parentChamp = parentChamp;
            this.enfantChamp = enfantChamp;
        }
    }

    /// <summary>
    /// Named sort order of a mapped class: Fields is a ";"-separated list of its members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class OrderByMappingAttribute : ITCBaseAttribute
    {
        /// <summary>
        /// Name is fixed by the constructor; Fields stays null until set, e.g. Fields = "A;B" lists
        /// two members. Inherited = true lets a derived class see its base class's sort orders when
        /// attributes are read with inheritance.
        /// </summary>
        private readonly string name;
        private string fields;
        /// <summary>
        /// Order type defaults to TypeOrderBy.Defaut.
        /// </summary>
        private TypeOrderBy orderByType = TypeOrderBy.Defaut;

        public string Name { get { return name; } }

        public string Fields
        {
            get { return fields; }
            set { fields = value; }
        }

        public TypeOrderBy OrderByType
        {
            get { return orderByType; }
            set { orderByType = value; }
        }

        public OrderByMappingAttribute(string name)
        {
            this.name = name;
        }
    }
}
