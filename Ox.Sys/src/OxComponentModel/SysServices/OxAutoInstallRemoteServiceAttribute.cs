/*
 * Marker attribute with no members; only its presence on an assembly, at most once, carries
 * meaning.
 */
using System;

namespace Ox.Sys.OxComponentModel.SysServices
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public sealed class OxAutoInstallRemoteServiceAttribute : OxBaseAttribute
    {

    }
}
