/*
 * Entry-assembly switch for runtime registration. When Authorize is true,
 * OxRegisterMessages.SetIdMessage(String, Type) registers types instead of throwing, and
 * NullSupported (true by default) is copied onto the shared factory, so it applies to every
 * manually registered MessageTypeInfo.
 */
using System;

using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys;

using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class OxManuallyRegisterMessageAttribute : OxBaseAttribute
    {
        readonly Boolean authorize;

        Boolean nullSupported = true;

        public Boolean NullSupported
        {
            get
            {
                return this.nullSupported;
            }
            set
            {
                this.nullSupported = value;
            }
        }

        public Boolean Authorize
        {
            get
            {
                return this.authorize;
            }
        }

        public OxManuallyRegisterMessageAttribute(Boolean authorize)
        {
            this.authorize = authorize;
        }
    }
}
