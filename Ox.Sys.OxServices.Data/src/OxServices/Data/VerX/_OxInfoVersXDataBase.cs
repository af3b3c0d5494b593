/*
 * Snapshot describing the versioned database: target version, significant version, restore and
 * update flags, and the table name. The snapshot is built either from a controller or, through
 * NotDefined, from the entry assembly alone. Identity comes from the string Id: the mapped table
 * name when the settings type maps to a table, otherwise a fresh GUID. Comparison and equality
 * match this Id against the other instance's TableName.
 */
using System;
using System.Security.Permissions;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;

namespace Ox.Sys.OxServices.Data.VerX
{
    [Serializable]
    sealed class _OxInfoVersXDataBase : ITCStringIdInstanceComparer<_OxInfoVersXDataBase>, IOxInfoVersXDataBase
    {
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        public   static IOxInfoVersXDataBase NotDefined()
        {
            // Fallback used when no version service is found. Its values come from entry-assembly
            // attributes instead of a controller.
            return new _OxInfoVersXDataBase();
        }

        private _OxInfoVersXDataBase() : 
            base(IxdeNia.Sys.StringIdComparerType.Invariant)
        {
            FinalDbVers = StandardAttributeUtils.GetSignificantAssemblyVersion(AssemblyUtils.GetEntryAssembly());
            SignificantVersion = StandardAttributeUtils.GetDefinedSignificantVersion(AssemblyUtils.GetEntryAssembly());
            AllowedRestoreDataBase = false;
            MajVersDB = false;
            TableName = "unknow";
            // A new GUID makes this placeholder unequal to any other instance, because its Id
            // never matches a TableName.
            SetId(Guid.NewGuid().ToString());

        }

        internal _OxInfoVersXDataBase(IOxDbVerXControler controler) :
            base(IxdeNia.Sys.StringIdComparerType.Invariant)
        {
            // The version is cloned, so a later change to the controller's object does not alter
            // this snapshot.
            FinalDbVers = (Version) controler.FinalDbVers.Clone();
            SignificantVersion = controler.SignificantVersion;
            AllowedRestoreDataBase = controler.Setting.AllowedRestoreDataBase;
            MajVersDB = controler.Setting.MajVersDB;
            // When the settings type maps to a table, the table name also serves as Id. Two
            // snapshots of the same table then compare equal.
            if (MapClassUtils.ClasseIsMappee(controler.Setting.TypeMapClass))
            {
                TableName =  MapClassUtils.MapClasse(controler.Setting.TypeMapClass).TableName;
                SetId( TableName);
            }
            else
            {
                TableName = "unknow";
                // An unmapped type gets a GUID Id while its TableName stays "unknow". Equality
                // then fails even between two unmapped snapshots.
                SetId(Guid.NewGuid().ToString());
            }
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected override bool ExtendSupportedType(object obj)
        {
            return obj is IOxInfoVersXDataBase;

        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected override int ExtendCompareTo(object obj)
        {
            // This compares this instance's Id with the other's TableName, not Id with Id. The two
            // agree only for mapped instances, where Id equals TableName.
            return Comparer.Compare(Id, ((IOxInfoVersXDataBase) obj).TableName);
        }
        [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
        protected override bool ExtendEquals(object obj)
        {
            return EqualityComparer.Equals(Id, ((IOxInfoVersXDataBase)obj).TableName);
        }

        public IOxIdentityAppDomain IdentityAppDomain
        {
            // Read from the app domain manager on every access, never stored in the snapshot.
            get { return OxAppDomainManager.CurrentIdentity; }
        }
        public Version FinalDbVers
        {
            get; 
            [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)]
            private set;
        }

        public string TableName { get; [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] private set; }
        public bool AllowedRestoreDataBase { get; [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] private set; }
        public SignificantVersion? SignificantVersion { get; [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] private set; }
        public bool MajVersDB { get; [ReflectionPermission(SecurityAction.Assert, MemberAccess = true)] private set; }

        public IOxInfoVersXDataBase  Copy()
        {
            // MemberwiseClone makes a shallow copy, so the copy shares the same Version reference
            // as the source.
            return (IOxInfoVersXDataBase) MemberwiseClone();
        }
        public object Clone()
        {
            return Copy();
        }
    }
}
