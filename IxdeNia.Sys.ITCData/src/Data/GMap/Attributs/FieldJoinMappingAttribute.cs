/*
 * Attribute on a property or field whose value comes from a column of a joined table. The parent
 * and child table and field names go to InfosJoinTableAttribute. It also implements
 * IITCFieldMappingInfos, so the mapper can handle the member like an ordinary mapped field.
 */
using System;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    #region FieldJoinMappingAttribute

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class FieldJoinMappingAttribute : InfosJoinTableAttribute, IITCFieldMappingInfos
    {
        
        private readonly string selectChamp;

        public string SelectChamp
        {
            get { return selectChamp; }
        }

        private bool ignoreDBNull = true;

        private bool browsable = true;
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

        public FieldJoinMappingAttribute(string selectChamp, string parentTable, string parentChamp, string tableEnfant, string enfantChamp)
            : base(parentTable, parentChamp, tableEnfant, enfantChamp)
        {
            this.selectChamp = selectChamp;
        }

        /// <summary>
        /// Short form without a parent table: it passes string.Empty as parentTable to the
        /// five-argument constructor.
        /// </summary>
        public FieldJoinMappingAttribute(string selectChamp, string parentChamp, string tableEnfant, string enfantChamp)
            : this(selectChamp, string.Empty, parentChamp, tableEnfant, enfantChamp)
        { }

        /// <summary>
        /// The interface members below return fixed values: never a primary, segmented or auto key,
        /// and always Input direction. NomChamp reports selectChamp, and its internal setter drops
        /// whatever value it is given.
        /// </summary>
        public Boolean AutoPK
        {
            get { return false; }
        }

        public ITCFieldDirection Direction
        {
            get { return ITCFieldDirection.Input; }
        }

        public string NomChamp
        {
            get { return selectChamp; }
            internal set { ;}
        }

        public bool PrimaryKey
        {
            get { return false; }
        }
        
        public bool SegmentedKey
        {
            get { return false; }
        }
    }
    #endregion FieldJoinMappingAttribute
}
