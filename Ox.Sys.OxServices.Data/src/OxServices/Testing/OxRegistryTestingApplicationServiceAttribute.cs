/*
 * Marker attribute with no data, allowed once per class and not inherited by derived classes.
 */
using System;
using Ox.Sys;

namespace Ox.Sys.OxServices.Testing
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class OxRegistryTestingApplicationServiceAttribute : OxBaseAttribute
    {
        #region Constructor
        public OxRegistryTestingApplicationServiceAttribute() { }
        #endregion
    }
}
