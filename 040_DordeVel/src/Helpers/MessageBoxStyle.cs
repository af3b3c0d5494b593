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
        ShowInTaskbar = 2
    }

    #endregion


}
