using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;

using IxdeNia.Sys.Utils;
using DordeVel.TorreVia;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxComponentModel;

namespace DordeVel.Helpers
{
    /// <summary>
    /// La classe des utilitaires de conception WindowsForms.
    /// </summary>
    public static class WFDesignerUtils
    {
        /// <summary>
        /// Obtient la fenêtre principal lié au
        /// service, c'est toujours la principal.
        /// </summary>
        /// <returns>La fenêtre principal</returns>
        public static Form FindOwnerService()
        {
            // The default mode searches the current application domain as well as the system.
            return FindOwnerService(OxFindService.Current | OxFindService.Root);
        }

        /// <summary>
        /// Obtient la fenêtre principal lié au
        /// service, c'est toujours la principal.
        /// </summary>
        /// <param name="findMode">Trouve le mode de recherche</param>
        /// <returns>La fenêtre principal</returns>
        public static Form FindOwnerService(OxFindService findMode)
        {
            // Returns null when no window service is registered for this mode, rather than
            // throwing.
            IWindowsFormService wService = OxAppDomainHelper.FindService<IWindowsFormService>(
                OxAppDomainManager.CurrentAppDomainContext, findMode);
            // Returns null when the service exists but has no main window.
            return wService != null ? wService.MainForm : null;
        }
            
        /// <summary>
        /// Cherche si le site est en cours de conception 
        /// et si c'est un Winforms le design montre le contrôle racine.
        /// </summary>
        /// <param name="site">le site en cours</param>
        /// <returns>le contrôle racine</returns>
        public static Form OwnerForm(ISite site)
        {
            Control control = OwnerControl(site);
            // Returns null for a root control that is not a Form, or when no root control is
            // found.
            return ClassUtils.ClassIs(typeof(Form), control) ? (Form)control : null;
        }

        /// <summary>
        /// Cherche si le site est en cours de conception 
        /// et si c'est un Winforms le design montre le contrôle racine.
        /// </summary>
        /// <param name="site">le site en cours</param>
        /// <returns>le contrôle racine</returns>
        public static Control OwnerControl(ISite site)
        {
            // At run time, or with no site, there is no designer host, so null is returned.
            if (site != null)
            {
                if (site.DesignMode)
                {
                    // Only a designer host can give the root component being designed.
                    IDesignerHost host = (IDesignerHost)site.GetService(
                        typeof(System.ComponentModel.Design.IDesignerHost));
                    if (ClassUtils.Assigned(host))
                    {
                        // Root components that are not controls, such as plain components, give
                        // null.
                        if (ClassUtils.ClassIs(typeof(Control), host.RootComponent))
                        {
                            return (Control)host.RootComponent;
                        }
                    }
                }
            }
            return null;
        }
    }
        
}
