/*
 * Serializable argument object that carries the child application domain for a plug-in load event.
 * Only code in the same assembly can create it, and the domain reference is fixed at construction
 * and exposed read-only.
 */
using System;
using System.Windows.Forms;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxComponentModel;

namespace DordeVel.OxPlugIn
{
    [Serializable]
    class OxPlugInComponentArgs : OxObject, IOxPlugInComponentArgs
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
