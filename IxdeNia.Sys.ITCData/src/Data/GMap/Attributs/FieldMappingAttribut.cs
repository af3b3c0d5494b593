/*
 * Attributes that describe how a property, field or class member maps to a data column: its column
 * name, direction, whether it is browsable, whether DBNull is ignored, and the primary-key flags.
 * FieldMappingClasseAttribute carries the same settings at class level, naming the target member
 * as a string and optionally a table. Because it has no access modifier, it is internal and can
 * only be applied inside this assembly.
 */
using System;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    #region FieldMappingAttribute


    /// <summary>
    /// Field mapping defaults: input direction, browsable, DBNull ignored. Not a primary key unless
    /// stated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class FieldMappingAttribute : ITCBaseAttribute, IITCFieldMappingInfos
    {
        private bool  ignoreDBNull = true;
        private bool  browsable    = true;
        private ITCFieldDirection direction = ITCFieldDirection.Input;

        private string nomChamp;
        /// <summary>
        /// The three key flags default to false. Only primaryKey can be set through a constructor;
        /// autoPK and segmentedKey can only be set as named arguments where the attribute is
        /// applied.
        /// </summary>
        private bool   primaryKey;
        private bool   autoPK;
        private bool   segmentedKey;

        public ITCFieldDirection Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        public bool SegmentedKey
        {
            get { return segmentedKey; }
            set { segmentedKey = value; }
        }

        public Boolean Browsable
        {
            get { return browsable; }
            set { browsable = value; }
        }

        public Boolean IgnoreDBNull
        {
            get { return ignoreDBNull; }
            set { ignoreDBNull = value; }
        }
        public Boolean PrimaryKey
        {
            get { return primaryKey; }
            set { primaryKey = value; }
        }

        public Boolean AutoPK
        {
            get { return autoPK; }
            set { autoPK = value; }
        }

        /// <summary>
        /// The setter is internal, so the framework can fill the column name when the parameterless
        /// constructor left it null.
        /// </summary>
        public string NomChamp
        {
            get { return nomChamp; }
            internal set { nomChamp = value; }
        }

        public FieldMappingAttribute()
        {
        }
        /// <summary>
        /// The name is not validated and may be null.
        /// </summary>
        public FieldMappingAttribute(string name)
        {
            nomChamp = name;
        }
        /// <summary>
        /// Chains to the name constructor, so the column name is stored before the key flag is set.
        /// </summary>
        public FieldMappingAttribute(string name, Boolean isPrimaryKey)
            : this(name)
        {
            primaryKey = isPrimaryKey;
        }
    }
    #endregion FieldMappingAttribute

    #region FieldMappingClasseAttribute


    /// <summary>
    /// Maps a member by name from the class level. Several can be placed on one class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    class FieldMappingClasseAttribute : FieldMappingAttribute
    {
        /// <summary>
        /// Readonly with no setter, so the member name is fixed by whichever constructor ran.
        /// </summary>
        private readonly string nameMemberInfo;
        /// <summary>
        /// Stays null unless given as a named argument, because no constructor sets it.
        /// </summary>
        private string tableName;

        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        public string NameMemberInfo
        {
            get { return nameMemberInfo; }
        }

        /// <summary>
        /// The implicit base parameterless constructor runs, so the inherited column name stays
        /// null here.
        /// </summary>
        public FieldMappingClasseAttribute(string NameMemberInfo)
        {
            this.nameMemberInfo = NameMemberInfo;
        }
        public FieldMappingClasseAttribute(string NameMemberInfo, string nameChamps)
            : base(nameChamps)
        {
            this.nameMemberInfo = NameMemberInfo;
        }
        /// <summary>
        /// The single name is used both as the member name and as the column name.
        /// </summary>
        public FieldMappingClasseAttribute(string nameChamps, Boolean isPrimaryKey)
            : base(nameChamps, isPrimaryKey)
        {
            this.nameMemberInfo = nameChamps;
        }
    }
    #endregion FieldMappingClasseAttribute
}
