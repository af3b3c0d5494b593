/*
 * Assembly-level list of interfaces for untyped messages; GetUnderlyingType leaves a nullable
 * wrapper that implements one of them unwrapped.
 */
using System;
using Ox.Sys;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    internal sealed class _UntypedMessageAttribute : OxBaseAttribute
    {
        readonly Type[] types;

        public Type[] Types
        {
            get
            {
                return this.types;
            }
        }

        public _UntypedMessageAttribute(params Type[] args)
        {
            this.types = args;
        }
    }
		 
}
