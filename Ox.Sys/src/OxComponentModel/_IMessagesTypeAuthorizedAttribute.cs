/*
 * Assembly-level list of interfaces; OxRegisterMessages reads it from its own assembly and treats
 * any type implementing one of them as an authorized message type.
 */
using System;
using Ox.Sys;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    internal sealed class _IMessagesTypeAuthorizedAttribute : OxBaseAttribute
    {
        readonly Type[] types;

        public Type[] Types
        {
            get
            {
                return this.types;
            }
        }

        public _IMessagesTypeAuthorizedAttribute(params Type[] args)
        {
            this.types = args;
        }
    }
     
}
