using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security;
using System.Security.Permissions;
using System.Xml.Serialization;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys.OxComponentModel;


namespace Ox.Sys
{
    /// <summary>
    /// Common base for the framework's attributes. It implements both the ITC and the Ox attribute
    /// contracts, so code can find these attributes through either interface.
    /// </summary>
    public abstract class OxBaseAttribute : ITCBaseAttribute, IOxBaseAttribute
    {
        /// <summary>
        /// Protected, so it can only be created through a derived attribute.
        /// </summary>
        protected OxBaseAttribute() { }
    }

    /// <summary>
    /// The type is left out of SOAP and XML schemas, and the registration attributes mark it as not
    /// registered. It can still be serialized at runtime.
    /// </summary>
    [Serializable()]
    [SoapType(IncludeInSchema = false)]
    [XmlType(IncludeInSchema = false)]
    [UnauthorizedRegistrationMessage()]
    [NoRegisterType()]
    public class OxObject : ITCObject, IOxObject
    {
        public OxObject() { }

        /// <summary>
        /// Used by the database version steps, which pass their own type (or null); nothing reads it.
        /// </summary>
        protected OxObject(Type type) { }
    }
}
