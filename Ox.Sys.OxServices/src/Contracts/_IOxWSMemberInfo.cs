using System.Reflection;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Determines the informations shared by type defitnition and method
    /// </summary>
    /// <mprivate>
    public interface _IOxWSMemberInfo :_IOxWSInfo
    {
        /// <summary>
        /// Returns the web service or the assemly method member property
        /// </summary>
        MemberInfo MemberInfo { get; }
    }
}
