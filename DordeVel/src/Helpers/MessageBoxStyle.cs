using System;
using System.Windows.Forms;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys;
using Ox.Sys.OxServices;
using DordeVel.Configuration;

namespace DordeVel.Helpers
{
    #region SRDoc
    /// <summary>
    /// $Classe statique qui permet de simplifier l'affichage d'une messagebox.
    /// </summary>
    #endregion
    #region Source
    [Serializable()]
    [Flags]
    public enum MessageBoxStyle
    {
        None = 0,
        TopMost = 1,
        ShowInTaskbar = 2,
        /// <summary>
        /// Neither top-most nor in the taskbar: the box stays modal to its owner only.
        /// </summary>
        Modal = 4,
        /// <summary>
        /// Other names the designers give: they show as the default TopMost box, or modal.
        /// </summary>
        SimpleMessageBox = TopMost, XtraMessageBox = TopMost, Xtra = TopMost, OK = TopMost, Information = TopMost, Error = TopMost,
        ApplicationModal = Modal
    }

    #endregion


}
