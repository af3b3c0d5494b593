/*
 * Attribute placed on a connector class to name the type that produces its data-row proxy. The
 * factory base class builds that type and checks it against the ICallBackDataRowProxy contract
 * reported here. The static lookups read the attribute from a connector's runtime type and return
 * either a fresh proxy or null.
 */
using System;
using IxdeNia.Sys.AOP;
using IxdeNia.Sys.Utils;

namespace OxConnectorEntity.CallBack
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
    public sealed class CallBackDataRowProxyAttribute : ITCAbstractFactoryAttribute
    {
        public override Type ContratManufacturedInstance
        {
            get
            {
                // The contract type that the factory base uses for instances made by NewInstance.
                return CallBackDataRowProxyAttribute._CallBackDataRowProxyContract;
            }
        }
        private static Type _CallBackDataRowProxyContract = typeof(ICallBackDataRowProxy);
        public CallBackDataRowProxyAttribute(Type typeofProxy) : base(typeofProxy)
        {
        }
        internal static ICallBackDataRowProxy GetCallBackDataRowProxy(Type typeOfConnector)
        {
            // The second argument is false, so only the attribute declared directly on the type is
            // found, which matches Inherited = false.
            CallBackDataRowProxyAttribute callBackDataRowProxyAttribute = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<CallBackDataRowProxyAttribute, Type>(typeOfConnector, false);
            if(callBackDataRowProxyAttribute != null)
            {
                // A new proxy is created on every call, so callers do not share one instance.
                return (ICallBackDataRowProxy)callBackDataRowProxyAttribute.NewInstance();
            }
            return null;
        }
        public static ICallBackDataRowProxy GetCallBackDataRowProxy(IValnetiaConnector connector)
        {
            // Uses the runtime type, so a derived connector is checked on its own class only; a
            // null connector throws before the lookup.
            return CallBackDataRowProxyAttribute.GetCallBackDataRowProxy(connector.GetType());
        }
    }
}
