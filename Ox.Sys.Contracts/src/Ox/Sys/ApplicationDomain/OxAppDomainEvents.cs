/*
 * Declares the plug-in load notifications of an application domain: each event comes as a
 * synchronous and an asynchronous variant, and all of them hand subscribers an IOxLoadPlugInArgs.
 */
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.ApplicationDomain
{
    public delegate void LoadPlugInHandler(object sender, IOxLoadPlugInArgs args);

    public interface IOxAppDomainEvents : IOxEventHandler, IITCEventHandler
    {
        event LoadPlugInHandler OnLoadPlugIn;
        event LoadPlugInHandler OnAsyncLoadPlugIn;

        event LoadPlugInHandler OnAfterLoadPlugIn;
        event LoadPlugInHandler OnAsyncAfterLoadPlugIn;

        event LoadPlugInHandler OnAfterUnLoadPlugIn;
        event LoadPlugInHandler OnAsyncAfterUnLoadPlugIn;
    }
}
