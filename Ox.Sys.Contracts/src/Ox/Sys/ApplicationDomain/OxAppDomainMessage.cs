/*
 * Describes a message passed between application domains; the internal view adds a string-keyed
 * instance identity and a ReleaseValue flag that only this assembly can see.
 */
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.ApplicationDomain
{
    public interface IOxAppDomainMessage
    {
        bool IsOwner { get; }
        string Id { get; }
        object Message { get; }
        IOxIdentityAppDomain Identity { get; }
    }

    internal interface _IOxAppDomainMessage : IITCIdInstance<string, _IOxAppDomainMessage>, IOxAppDomainMessage
    {
        bool ReleaseValue { get; }
    }
}
