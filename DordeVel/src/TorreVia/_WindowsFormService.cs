using System;
using Ox.Sys.OxComponentModel;


using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System.Windows.Forms;
using DordeVel.TorreVia;
using Ox.Sys.OxComponentModel.SysServices;

namespace DordeVel.TorreVia
{
    #region Service fenêtre
    /// <summary>
    /// Service donnant accès à la fenêtre principale de l'application.
    /// </summary>
    [Serializable]
    [OxAppDomainService(CrossDomain = true)]
    [OxServiceComponent(TypeOfContractService = typeof(IWindowsFormService))]
    [OxManageInstanceService]
    sealed class _WindowsFormService : ITCMarshalByRefObject, IWindowsFormService
    {
        #region Proprieté de IWindowsFormService 
        #region Proprieté de WindowsFormService 
        /// <summary>
        /// Obtient la fenêtre principal de l'application
        /// </summary>
        public Form MainForm
        {
            // Read at each call, so a remote caller in another domain always sees the current main
            // window.
            get { return OxApplication.CurrentApplication.ContextApplication.MainForm; }
        }
        #endregion
        #endregion
    }
    #endregion
}
