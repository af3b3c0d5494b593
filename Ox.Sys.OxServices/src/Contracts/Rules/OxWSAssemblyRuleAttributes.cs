/*
 * Attribute classes that describe web-service contracts: one per contract assembly, one per
 * service interface, one per web method and any number of virtual methods per interface. All
 * derive from _OxWSInfoAttribute, which holds the name, the version and the access, public and log
 * flags. The member-bound ones add _OxWSMemberInfoAttribute, whose MemberInfo setter gives a
 * nameless attribute the member's name. OxControlerWebServiceInfo sets MemberInfo or
 * AssemblyContrat after reading an attribute, so both are null on an instance that has not been
 * through it.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System;
using System.Reflection;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    /// <summary>
    /// Several may sit on one interface, each adding a virtual method with its own identifier and
    /// name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = true, Inherited = false)]
    public sealed class OxWSVirtualMethodAttribute : _OxWSMemberInfoAttribute
    {
        private int identifier;

        /// <summary>
        /// Name is set through the overriding setter, so a null or empty virtualName throws during
        /// construction.
        /// </summary>
        public OxWSVirtualMethodAttribute(int identifier, string virtualName)
            : base()
        {
            this.identifier = identifier;
            Name = virtualName;
        }

        public override string Name
        {
            get { return base.Name; }
            set
            {
                // Refuses null or empty values, which the base setter accepts.
                if (STRUtils.IsNullOrEmpty(value))
                    throw new ITCArgNullException("virtualName -Name-");
                base.Name = value;
            }
        }

        public int Identifier { get { return identifier; } }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class OxWSAssemblyContratAttribute : _OxWSInfoAttribute, IOxWSAssemblyInfo
    {
        private Assembly assemblyContrat;

        public OxWSAssemblyContratAttribute()
            : base()
        {
        }

        public Assembly AssemblyContrat
        {
            get { return assemblyContrat; }
            // Only internal code sets it, as GetWSAssemblyContract does; an empty Name then takes
            // the assembly's simple name, while a Name given in the attribute stays.
            internal set
            {
                assemblyContrat = value;
                if (STRUtils.IsNullOrEmpty(Name))
                    Name = assemblyContrat.GetName().Name;
            }
        }

        #region NotImplemented
        IOxWSInfos[] IOxWSAssemblyInfo.WebServices { get { throw new ITCNotImplementedException(); } }

        IOxWSInfos IOxWSAssemblyInfo.Find(string name)
        { throw new ITCNotImplementedException(); }

        IOxWSInfos IOxWSAssemblyInfo.Find(Type typeOfContractService)
        { throw new ITCNotImplementedException(); }

        IOxWSInfos[] IOxWSAssemblyInfo.FindAll(int oxGroupId)
        { throw new ITCNotImplementedException(); }
        #endregion
    }

    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public sealed class OxWSInfosAttribute : _OxWSMemberInfoAttribute, IOxWSInfos
    {
        private int groupeId;
        /// <summary>
        /// Stored in MemberInfo and cast back, so setting it also fills an empty Name with the
        /// interface name.
        /// </summary>
        public Type TypeOfService { get { return (Type)MemberInfo; } internal set { MemberInfo = value; } }

        public OxWSInfosAttribute(int groupeId)
            : base()
        {
            this.groupeId = groupeId;
        }
        /// <summary>
        /// Group id from the first constructor argument, 0 for both services declared in these
        /// contracts.
        /// </summary>
        public int OxGroupeId { get { return groupeId; } }

        IOxIdMethodInfo[] IOxWSInfos.IdMethods { get { return null; } }
        IOxWSMethodInfos[] IOxWSInfos.WSMethod { get { return null; } }
        /// <summary>
        /// Through IOxWSInfos the contract type is the same TypeOfService.
        /// </summary>
        Type IOxWSInfos.TypeOfContract { get { return TypeOfService; } }

        #region NotImplemented
        IOxWSAssemblyInfo IOxWSInfos.WSAssemblyContract { get { throw new ITCNotImplementedException(); } }
        IOxWSVirtualMethodInfos[] IOxWSInfos.VirtualWSMethod { get { throw new ITCNotImplementedException(); } }

        IOxIdMethodInfo IOxWSInfos.FindWSMethodByRef(string name)
        { throw new ITCNotImplementedException(); }

        IOxIdMethodInfo[] IOxWSInfos.FindAllWSMethod(int oxId)
        { throw new ITCNotImplementedException(); }

        IOxIdMethodInfo IOxWSInfos.FindWSMethodByName(string name)
        { throw new ITCNotImplementedException(); }

        bool IOxWSInfos.ContainsWSMethodByRef(string methodRefName)
        { throw new ITCNotImplementedException(); }

        #endregion
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public sealed class OxWSMethodInfosAttribute : _OxWSMemberInfoAttribute, IOxWSMethodInfos
    {
        private int identifier;
        private int oxId;
        private bool multiOxId;
        /// <summary>
        /// When true, GetIdWSMethodInfos returns the method's OxIdWSMethodInfosAttribute list; when
        /// false it returns null.
        /// </summary>
        public bool MultiOxId { get { return multiOxId; } set { multiOxId = value; } }
        /// <summary>
        /// Null until GetWebServiceMethods sets it; setting it gives a nameless attribute the
        /// method name, for example ModulesGet.
        /// </summary>
        public MethodInfo MethodInfo { get { return (MethodInfo)MemberInfo; } internal set { MemberInfo = value; } }

        /// <summary>
        /// identifier is the function id, for example 20010 for AccountSettingGet; oxId is the
        /// second argument, 0 in these contracts.
        /// </summary>
        public OxWSMethodInfosAttribute(int identifier, int oxId)
            : base()
        {
            this.identifier = identifier;
            this.oxId = oxId;
        }

        public int Identifier { get { return identifier; } }
        public int OxId { get { return oxId; } }

        /// <summary>
        /// Exposes the reflected method through IOxWSMethodInfos.
        /// </summary>
        MethodInfo IOxWSMethodInfos.WSMethodInfo { get { return MethodInfo; } }
        string IOxIdMethodInfo.OxIdentifier { get { throw new ITCNotImplementedException(); } }
        IOxIdMethodInfo[] IOxWSMethodInfos.OxIds { get { throw new ITCNotImplementedException(); } }
        IOxWSInfos IOxWSMethodInfos.WebServiceInfos { get { throw new ITCNotImplementedException(); } }

        #region NotImplemented
        int IOxIdMethodInfo.OxGroupId { get { throw new ITCNotImplementedException(); } }
        void IDisposable.Dispose() { throw new ITCNotImplementedException(); }
        IOxWSMethodInfos IOxIdMethodInfo.WSMethodInfos { get { throw new ITCNotImplementedException(); } }
        string[] IOxWSMethodInfos.OxIdentifierArray { get { throw new ITCNotImplementedException(); } }
        string IOxWSMethodInfos.OxIdentifierString { get { throw new ITCNotImplementedException(); } }

        bool IOxWSMethodInfos.Contains(int oxId) { throw new ITCNotImplementedException(); }
        #endregion
    }

    /// <summary>
    /// Base class for web service attribute.
    /// </summary>
    public abstract class _OxWSInfoAttribute : ITCBaseAttribute, _IOxWSInfo
    {
        private string name;
        /// <summary>
        /// With these defaults, [OxWSInfos(0)] alone yields AllAccess false, EnabledLog true and
        /// Public true.
        /// </summary>
        private bool allAccess = false;
        /// <summary>
        /// Null until Vers is set; Vers parses with System.Version, so "1.2" reads back as "1.2", a
        /// malformed string throws, and an unset version reads as an empty string.
        /// </summary>
        private Version version;
        private bool enabledLog = true;
        private bool _Public = true;

        protected _OxWSInfoAttribute()
            : base()
        {
            version = null;
        }

        /// <summary>
        /// Define the version of service. <value>Apply only to API service used.</value>
        /// </summary>
        public string Vers { get { return version == null ? string.Empty : version.ToString(); } set { version = new Version(value); } }

        /// <summary>
        /// Function WebServices available for all.
        /// </summary>
        public bool AllAccess { get { return allAccess; } set { allAccess = value; } }

        /// <summary>
        /// If true, you can have a log from database.
        /// </summary>
        public bool EnabledLog { get { return enabledLog; } set { enabledLog = value; } }

        /// <summary>
        /// Function WebServices available over the internet. Default = true.
        /// </summary>
        public bool Public { get { return _Public; } set { _Public = value; } }

        /// <summary>
        /// Provide the name of function
        /// </summary>
        public virtual string Name { get { return name; } set { name = value; } }

        /// <summary>
        /// Parsed form of Vers, null when Vers was never set.
        /// </summary>
        public Version Version { get { return version; } }

        void IDisposable.Dispose() { throw new ITCNotImplementedException(); }
    }

    /// <summary>
    /// Base class for web service attribute with MethodInfo info.
    /// </summary>
    public abstract class _OxWSMemberInfoAttribute : _OxWSInfoAttribute, _IOxWSMemberInfo
    {
        #region Fields and Properties
        private MemberInfo memberInfo = null;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        protected _OxWSMemberInfoAttribute() : base() { }

        /// <summary>
        /// Represents MemberInfo. Set automatic Name of function.
        /// </summary>
        public MemberInfo MemberInfo
        {
            get { return memberInfo; }
            protected internal set
            {
                memberInfo = value;
                // A Name given in the attribute wins, because named arguments are applied when the
                // attribute is built, before MemberInfo is set; AccountPropertiesGet2 thus stays
                // on its overload, and a null member with an empty Name throws here.
                if (STRUtils.IsNullOrEmpty(Name))
                    Name = memberInfo.Name;
            }
        }
        /// <summary>
        /// The _IOxWSMemberInfo view returns the same member.
        /// </summary>
        MemberInfo _IOxWSMemberInfo.MemberInfo { get { return this.MemberInfo; } }
    }
}
