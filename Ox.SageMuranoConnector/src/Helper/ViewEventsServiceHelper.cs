#if !GENUINECHANNELS
using System.Windows.Forms;
using Ox.Sys.OxServices.Entity;
using Ox.WinApplicationServices;
using Ox.SageMuranoConnector.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ModelException;
using Ox.SageMuranoConnector.Data.Interfaces;
using Ox.Sys.OxComponentModel.SysServices;
using DordeVel;

namespace Ox.SageMuranoConnector.Helper
{
    internal static class ViewEventsServiceHelper
    {
        #region Constructeurs
        static ViewEventsServiceHelper()
        { }
        #endregion

        #region Methods
        public static void RefreshProduct(string connector)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.RefreshProduct(connector);
        }

        public static void RefreshUser(string connector)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.RefreshUser(connector);
        }

        public static void RefreshImage(string connector)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.RefreshImage(connector);
        }

        public static void RefreshOrder(string connector)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.RefreshOrder(connector);
        }

        public static void RefreshAll(string connector)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.RefreshAll(connector);
        }

        public static void ImportProductProcessOnProgress(string display = null)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.ImportProductProcessOnProgress(InternalConstants.Resources.SR.ConnectorSageMurano, display);
        }

        public static void ImportProductStockProcessOnProgress(string display)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.ImportProductStockProcessOnProgress(InternalConstants.Resources.SR.ConnectorSageMurano, display);
        }

        public static void ImportUserProcessOnProgress(string display = null)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.ImportUserProcessOnProgress(InternalConstants.Resources.SR.ConnectorSageMurano, display);
        }

        public static void ExportOrderProcessOnProgress(string display)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.ExportOrderProcessOnProgress(InternalConstants.Resources.SR.ConnectorSageMurano, display);
        }

        public static void DownloadOrderProcessOnProgress(string display)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.DownloadOrderProcessOnProgress(display);
        }

        public static void UploadImageProcessOnProgress(string display = null)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.UploadImageProcessOnProgress(display);
        }

        public static void UploadProductProcessOnProgress(string display = null)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.UploadProductProcessOnProgress(display);
        }

        public static void UploadUserProcessOnProgress(string display = null)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.UploadUserProcessOnProgress(display);
        }

        public static void UpdateOrderProgressState(string display)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.UpdateOrderProgressState(InternalConstants.Resources.SR.ConnectorSageMurano, display);
        }

        public static void UploadOrderProgressState(string display)
        {
            if (InnerServicesHelper.ViewEventsService != null) InnerServicesHelper.ViewEventsService.UploadOrderProgressState(display);
        }
        #endregion
    }
}
#endif
