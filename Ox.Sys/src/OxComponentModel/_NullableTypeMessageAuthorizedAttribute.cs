/*
 * Assembly-level list of interfaces that mark nullable message wrappers. OxRegisterMessages
 * unwraps such types to their first generic argument and always reports them as registered.
 */
using System;
using Ox.Sys;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    internal sealed class _NullableTypeMessageAuthorizedAttribute : OxBaseAttribute
    {
        readonly Type[] types;

        public Type[] Types
        {
            get
            {
                return this.types;
            }
        }

        public _NullableTypeMessageAuthorizedAttribute(params Type[] args)
        {
            this.types = args;
        }
    }
     
}
