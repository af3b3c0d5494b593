/*
 * Contract that exposes one read-only Windows Forms Form as MainForm.
 */
using Ox.Sys.OxServices;
using System.Windows.Forms;

namespace DordeVel.TorreVia
{
    #region Source

    public interface IWindowsFormService
    {
        System.Windows.Forms.Form MainForm { get; }
    }
    #endregion

}
