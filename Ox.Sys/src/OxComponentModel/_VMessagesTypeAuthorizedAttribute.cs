/*
 * Assembly-level list of value types accepted as message types alongside the interface list,
 * matched with ClassUtils.ClassIs when OxRegisterMessages checks authorization.
 */
using System;
using Ox.Sys;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    internal sealed class _VMessagesTypeAuthorizedAttribute : OxBaseAttribute
    {
        readonly Type[] types;

        public Type[] Types
        {
            get
            {
                return this.types;
            }
        }

        public _VMessagesTypeAuthorizedAttribute(params Type[] args)
        {
            this.types = args;
        }
    }
     
}
