/*
 * Declares the refresh and progress calls a main-window implementation receives, and has no
 * behaviour of its own. The refresh methods name the connector whose view changed. The progress
 * methods carry the text to show. The import, export and order-state calls also pass the connector
 * name, while the download and upload calls do not.
 */
namespace Ox.WinApplicationServices.Contract
{
    /// <summary>
    /// Cross-domain service through which tasks and connectors tell the main window to refresh its
    /// views or show the progress of a running job.
    /// </summary>
    public interface IViewEventsService
    {
        void RefreshProduct(string connectorName);

        void RefreshUser(string connectorName);

        void RefreshImage(string connectorName);

        void RefreshOrder(string connectorName);

        void RefreshQuotation(string connectorName);

        void RefreshAll(string connectorName);

        /// <summary>
        /// These two refresh calls take no connector name, unlike the refresh calls above.
        /// </summary>
        void RefreshConnectorByOpenScriptMenu();

        void RefreshInfos();

        void ImportProductProcessOnProgress(string connectorName, string display);

        void ImportProductStockProcessOnProgress(string connectorName, string display);

        void ImportUserProcessOnProgress(string connectorName, string display);

        void ImportOnlyCustomersProcessOnProgress(string connectorName, string display);

        void ExportOrderProcessOnProgress(string connectorName, string display);

        void ExportQuotationProcessOnProgress(string connectorName, string display);

        void UpdateOrderProgressState(string connectorName, string display);

        void DownloadOrderProcessOnProgress(string display);

        void DownloadQuotationProcessOnProgress(string display);

        void UploadProductProcessOnProgress(string display);

        void UploadUserProcessOnProgress(string display);

        void UploadImageProcessOnProgress(string display);

        void UploadOrderProgressState(string display);

        void UploadDiscountRuleProcessOnProgress(string display);

        void UpdateDiscountRuleProcessOnProgress(string display);
    }
}
