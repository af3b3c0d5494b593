/*
 * Repeatable assembly-level registration naming a handler type that must implement
 * IOxAppDomainHandler; the check runs in the constructor, so an unsuitable type fails when the
 * attribute is instantiated, and NewHandler builds a fresh handler from the stored type on each
 * call.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = true)]
    public sealed class OxAppDomainHandlerRegistryAttribute : OxBaseAttribute
    {
        private readonly Type handler;
        private static readonly Type _ContractHandler = typeof(IOxAppDomainHandler);

        public static Type ContractHandler { get { return _ContractHandler; } }

        public bool RemoteOnly { get; set; }

        public Type Handler { get { return handler; } }

        public IOxAppDomainHandler NewHandler()
        {
            // Uses the non-public creation helper so handler types whose constructors are not
            // public can still be instantiated.
            return (IOxAppDomainHandler)ClassUtils.CreateNonPublicInstance(handler);
        }

        public OxAppDomainHandlerRegistryAttribute(
            Type handler,
            bool remoteOnly)
        {
            this.RemoteOnly = remoteOnly;

            if (handler == null) { throw new OxArgumentNullException("handler"); }
            // A non-null type lacking the contract interface is rejected with
            // OxInvalidCastException naming both types.
            if (!ClassUtils.CheckInterface(handler, _ContractHandler, false))
            {
                throw new OxInvalidCastException(handler.FullName + " : handler not implemented : " + _ContractHandler.FullName);
            }
            this.handler = handler;
        }

        /// <summary>
        /// Shorthand that registers the handler with RemoteOnly false.
        /// </summary>
        public OxAppDomainHandlerRegistryAttribute(Type handler)
            : this(handler, false)
        {
        }
    }
}
