using Ox.Sys.OxServices;
using System.Configuration.OxInstall;
using System.Windows.Forms;
using Ox.Sys.Common;

namespace DordeVel.TorreVia
{
    #region Source

    /// <summary>
    /// Exposes the main form to the service host.
    /// </summary>
    public interface IDordeVelervice
    {
        System.Windows.Forms.Form MainForm { get; }
    }
    #endregion

}
