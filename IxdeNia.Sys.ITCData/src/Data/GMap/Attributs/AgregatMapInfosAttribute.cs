/*
 * Attribute put on one property or field of a mapped class to give the two field names that link
 * it to another mapped type. It also holds options for that member: the join type, the cascade
 * mode and whether an instance is created when the value is null. The two names are set once in
 * the constructor and are read-only. The options are settable named arguments.
 */
using System;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Classes;

namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{
    #region AgregatMapInfosAttribute

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public class AgregatMapInfosAttribute : ITCBaseAttribute
    {
        private readonly string parentChamp;
        private readonly string enfantChamp;

        /// <summary>
        /// A usage that sets none of the options gets these defaults: cascade mode Select, join
        /// sj_Left and no instance creation; the constructor stores both names as given without
        /// checking them.
        /// </summary>
        private TypeCascade modeCascade = TypeCascade.Select;

        private TypeSQLJoin overrideTypeSQLJoin = TypeSQLJoin.sj_Left;
        private bool createInstanceIsNull = false;
        
        public TypeSQLJoin OverrideTypeSQLJoin
        {
            get { return overrideTypeSQLJoin; }
            set { overrideTypeSQLJoin = value; }
        }

        public Boolean CreateInstanceIsNull
        {
            get { return createInstanceIsNull; }
            set { createInstanceIsNull = value; }
        }

        public TypeCascade ModeCascade
        {
            get { return modeCascade; }
            set { modeCascade = value; }
        }
        
        public string ParentChamp
        {
            get { return parentChamp; }
        }

        public string EnfantChamp
        {
            get { return enfantChamp; }
        }

        public AgregatMapInfosAttribute(string ParentChamp, string EnfantChamp)
        {
            parentChamp = ParentChamp;
            enfantChamp = EnfantChamp;
        }
    }
    #endregion AgregatMapInfosAttribute
}
