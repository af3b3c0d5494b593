/*
 * A sealed, empty subclass of AbstractCtrlPlugInVersXHandler, so all of its behaviour comes from
 * that base class.
 */
using Ox.Sys.OxComponentModel;
using Ox.Sys.ApplicationDomain.Data.VersX;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices;

namespace Ox.DataPlug.Application.Handler
{
    #region Evenements

    public sealed class CtrlPlugInVersXHandler : AbstractCtrlPlugInVersXHandler
    {
    }

    #endregion
}
