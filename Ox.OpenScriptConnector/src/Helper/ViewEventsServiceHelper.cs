/*
 * Forwards refresh and progress notifications from the OpenScript connector to the host's view
 * events service, which is fetched through InnerServicesHelper.ViewEventsService. Each method
 * checks for the service first and does nothing when it is absent, so callers need no null check
 * of their own.
 */
#region Imports

using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;

#endregion

namespace Ox.OpenScript.Helper
{
    /// <summary>
    /// Each method reads ViewEventsService twice, once for the null check and once for the call,
    /// and every read performs a new service lookup.
    /// </summary>
    static class ViewEventsServiceHelper
    {
        /// <summary>
        /// The connector argument is passed unchanged. The Refresh methods differ only in which
        /// view the service is asked to refresh.
        /// </summary>
        public static void RefreshProduct(string connector) {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.RefreshProduct(connector);
            }
        }
        
        public static void RefreshUser(string connector) {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.RefreshUser(connector);
            }
        }

        public static void RefreshImage(string connector) {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.RefreshImage(connector);
            }
        }

        public static void RefreshOrder(string connector) {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.RefreshOrder(connector);
            }
        }

        public static void RefreshQuotation(string connector) {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.RefreshQuotation(connector);
           }
        }

        public static void RefreshAll(string connector) {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.RefreshAll(connector);
            }
        }

        /// <summary>
        /// Takes no connector and asks the service to rebuild the connector menu.
        /// </summary>
        public static void RefreshConnectorByOpenScriptMenu() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.RefreshConnectorByOpenScriptMenu();
            }
        }
        
        /// <summary>
        /// The Import, Export and UpdateOrder progress methods pass the OpenScript connector's
        /// resource name as the source, with null as the second argument.
        /// </summary>
        public static void ImportProductProcessOnProgress() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.ImportProductProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorOpenScript, null);
            }
        }

        public static void ImportUserProcessOnProgress() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.ImportUserProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorOpenScript, null);
            }
        }

        public static void ExportOrderProcessOnProgress() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.ExportOrderProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorOpenScript, null);
            }
        }

        /// <summary>
        /// The Download and Upload progress methods pass only null, so no connector name is sent
        /// with them.
        /// </summary>
        public static void DownloadOrderProcessOnProgress() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.DownloadOrderProcessOnProgress(null);
            }
        }

        public static void UploadImageProcessOnProgress() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.UploadImageProcessOnProgress(null);
            }
        }

        public static void UploadProductProcessOnProgress() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(null);
            }
        }

        public static void UploadUserProcessOnProgress() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(null);
            }
        }

        public static void UpdateOrderProgressState() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.UpdateOrderProgressState(Ox.InternalConstants.Resources.SR.ConnectorOpenScript, null);
            }
        }

        public static void UploadOrderProgressState() {
            if (InnerServicesHelper.ViewEventsService != null) {
                InnerServicesHelper.ViewEventsService.UploadOrderProgressState(null);
            }
        }

        /// <summary>
        /// Unlike the other progress methods, the caller supplies the display value here, and it is
        /// forwarded as is.
        /// </summary>
        public static void DownloadQuotationProcessOnProgress(string display )
        {
            if (InnerServicesHelper.ViewEventsService != null)
            {
                InnerServicesHelper.ViewEventsService.DownloadQuotationProcessOnProgress( display );
            }
        }

        public static void ExportQuotationProcessOnProgress()
        {
            if (InnerServicesHelper.ViewEventsService != null)
            {
                InnerServicesHelper.ViewEventsService.ExportQuotationProcessOnProgress(Ox.InternalConstants.Resources.SR.ConnectorOpenScript, null);
            }
        }
    }
}
