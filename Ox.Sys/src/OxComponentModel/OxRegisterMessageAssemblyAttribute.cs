/*
 * Assembly-level flag. When Automatic is true, the registry scans every type in the assembly and
 * registers each one that carries OxIdMessageAttribute; unmarked or unauthorized types are
 * skipped.
 */
using System;

using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys;

using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxComponentModel
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false, AllowMultiple = false)]
    public sealed class OxRegisterMessageAssemblyAttribute : OxBaseAttribute
    {
        readonly Boolean automatic;

        public Boolean Automatic
        {
            get
            {
                return this.automatic;
            }
        }

        public OxRegisterMessageAssemblyAttribute (Boolean automatic)
        {
            this.automatic = automatic;
        }
    }
}
