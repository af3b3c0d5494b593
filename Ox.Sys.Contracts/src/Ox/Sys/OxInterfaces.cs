namespace Ox.Sys
{
    /// <summary>
    /// Marks the framework's objects (see <see cref="OxObject"/>).
    /// </summary>
    public interface IOxObject : IxdeNia.Sys.Interfaces.IITCObject
    {
    }

    /// <summary>
    /// Marks the framework's attributes (see <see cref="OxBaseAttribute"/>).
    /// </summary>
    public interface IOxBaseAttribute
    {
    }
}

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Event holder of the framework.
    /// </summary>
    public interface IOxEventHandler
    {
        /// <summary>
        /// True when the handlers and their arguments cross application domains.
        /// </summary>
        bool IsCrossAppDomain { get; }
    }

    /// <summary>
    /// Marks a system service, installed in the service provider of an application domain.
    /// </summary>
    public interface IOxSysService
    {
    }
}

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Describes one action of a plug-in.
    /// </summary>
    public interface IOxPlugInActionInfo : IOxCommandIdInfo
    {
        /// <summary>
        /// Sort key given by the action's attribute.
        /// </summary>
        object Key { get; }
    }
}

namespace Ox.Sys.OxServices.Contracts
{
    using System.Collections.Generic;

    /// <summary>
    /// List of the results of a summary list service.
    /// </summary>
    public interface ISummaryResultList<T> : IList<T>
    {
    }
}

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Listener of the server of an application domain.
    /// </summary>
    internal interface _IOxServerListener : IOxMessageListener
    {
    }
}
