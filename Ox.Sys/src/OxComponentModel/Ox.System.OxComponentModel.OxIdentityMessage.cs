/*
 * Identifies a message kind by a string id and the .NET type it carries. Id comparison is passed
 * to the base class with one shared static string comparer, and the overridden hooks extend
 * comparison to System.Type values.
 */
using IxdeNia.Sys.ITCReflection;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using System;
using IxdeNia.Sys;
using System.Security.Permissions;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// OxIdentityMessage
    /// </summary>
    [Serializable]
    [NoRegisterType()]
    [UnauthorizedRegistrationMessage()]
    public sealed class OxIdentityMessage
        : ITCIdentifInstanceComparer<string, OxIdentityMessage>, IOxIdentityMessage
    {
        static IITCObjectComparer<string> comparer = new ITCInsensitiveStringComparer();

        readonly System.Type typeOfMessage;

        protected sealed override bool ExtendEquals(object obj)
        {
            // True when obj is the stored Type itself.
            return typeOfMessage.Equals(obj);
        }

        protected sealed override int ExtendCompareTo(object obj)
        {
            // Orders by full type name; obj must be a System.Type, which is what
            // ExtendSupportedType accepts.
            return comparer.Compare(typeOfMessage.FullName, ((System.Type)obj).FullName);
        }
        protected sealed override bool ExtendSupportedType(object obj)
        {
            return ClassUtils.ClassIs(typeof(System.Type), obj.GetType());
        }


        public System.Type TypeOfMessage { get { return this.typeOfMessage; } }

        public OxIdentityMessage(string id, System.Type typeOfMessage)
            : base(id, comparer, false)
        {
            this.typeOfMessage = typeOfMessage;
        }
    }
}
