/*
 * Assembly-level list of base types; a type counts as a user message only when ClassUtils.ClassIs
 * matches it against one of them.
 */
using System;
using Ox.Sys;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    internal sealed class _UserMessageTypeAuthorizedAttribute : OxBaseAttribute 
    {
        readonly Type[] types;

        public Type[] Types
        {
            get
            {
                return this.types;
            }
        }

        public _UserMessageTypeAuthorizedAttribute (params Type[] args)
        {
            this.types = args; 
        }
    }
     
}
