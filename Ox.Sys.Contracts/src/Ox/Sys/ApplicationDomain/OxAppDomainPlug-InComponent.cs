/*
 * Defines a component-model contract for loading plug-ins into child application domains: error
 * and load events, a ThrowOnError switch, and LoadPlugIn overloads that return the child domain
 * wrapped in IDataResult.
 */
using System.ComponentModel;
using System.Windows;
using System.Security.Policy;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using System.Runtime.CompilerServices;
using Ox.Sys.ModelException;

namespace Ox.Sys.ApplicationDomain
{
    public interface IOxEventsPlugInComponent : IComponent
    {
        event OxAppDomainErrorHandler OnError;
        event OnLoadPlugInHandler OnLoadPlugIn;

        /// <summary> Activer les exceptions</summary>
        bool ThrowOnError { get; set; }
    }
}

namespace Ox.Sys.ApplicationDomain.Component_Class
{
    public interface IOxPlugInComponent : IOxEventsPlugInComponent
    {
        IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, IOxPlugInLoaderSetup plugInSetup);
        IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup);
        IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, Evidence securityInfo, string filePlugIn);
        /// <summary>
        /// Parameter order differs between overloads: here the friendly name comes first and the
        /// file second, while the setup overloads take the file first.
        /// </summary>
        IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, string filePlugIn);
    }
}
