using Ox.Sys.MessagingSystems;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Messaging identity of an AppDomain: the pipe identity it wraps, with the formatter that
    /// carries messages across AppDomains.
    /// </summary>
    internal interface _IIdentityAppDomainIdentityMessaging : IOxIdentityMessaging
    {
    }
}
