/*
 * Event argument handed to OnLoadPlugIn handlers, exposing the loaded child domain; the reference
 * is fixed at construction and the args are disposed right after the event.
 */
using System;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.ApplicationDomain
{
    [Serializable]
    internal class OxPlugInComponentArgs : OxObject, IOxPlugInComponentArgs
    {
        private readonly IOxAppDomainChild _AppDomainChild;

        public IOxAppDomainChild AppDomainChild
        {
            get { return _AppDomainChild; }
        }

        internal OxPlugInComponentArgs(IOxAppDomainChild appDomainChild)
        {
            _AppDomainChild = appDomainChild;
        }
    }
}
