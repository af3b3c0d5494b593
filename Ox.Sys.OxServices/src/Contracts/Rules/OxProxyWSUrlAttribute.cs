/*
 * Assembly-level attribute, at most one per assembly, naming the provider type for service URLs; a
 * null type throws ITCArgNullException, and the type goes through ClassUtils.CheckInterface
 * against IOxProxyWSUrl before it is stored.
 */
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System;

namespace Ox.Sys.OxServices.Contracts.Rules
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class OxProxyWSUrlAttribute : ITCBaseAttribute
    {
        private readonly Type typeofProvider;
        private static readonly Type typeOfContratProxyWSUrl = typeof(IOxProxyWSUrl);
        /// <summary>
        /// Exposes the contract type used by the constructor check.
        /// </summary>
        public static Type TypeOfContratProxyWSUrl { get { return OxProxyWSUrlAttribute.typeOfContratProxyWSUrl; } }
        public Type TypeofProvider { get { return typeofProvider; } }
        public OxProxyWSUrlAttribute(Type typeofProvider)
            : base()
        {
            if (typeofProvider == null) throw new ITCArgNullException("typeofProvider");
            if (ClassUtils.CheckInterface(typeofProvider, typeOfContratProxyWSUrl, false))
                throw new ITCInvalidCastException(typeofProvider.FullName + " not implemented " + typeOfContratProxyWSUrl.FullName);

            this.typeofProvider = typeofProvider;
        }
    }
}
