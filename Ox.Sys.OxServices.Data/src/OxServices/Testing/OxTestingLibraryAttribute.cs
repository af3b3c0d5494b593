/*
 * Marker attribute with no data, allowed once per assembly and not inherited.
 */
using System;
using Ox.Sys;

namespace Ox.Sys.OxServices.Testing
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class OxTestingLibraryAttribute : OxBaseAttribute
    {
        #region Constructor
        public OxTestingLibraryAttribute() { }
        #endregion
    }
}
