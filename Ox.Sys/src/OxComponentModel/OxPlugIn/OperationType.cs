/*
 * Declares the operation kinds, the setting kinds and a callback that receives a
 * DemoOperationsState.
 */
using System;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    /// <summary>
    /// Type d'opérationte DOI
    /// </summary>
    public enum OperationType
    {
        Import = 1,
        Upload = 2,
        Download = 3,
        Export = 4,
        ImportData = 5, UploadDemoData = 6, DownloadDemoData = 7, ExportOrdering = 8, Data = 9, File = 10
    }

    /// <summary>
    /// Type de setting pour setter le state
    /// </summary>
    public enum SettingType
    {
        Connexion = 1,
        Product = 2,
        Customer = 3,
        Order = 4,
        Image = 5,
        Quotation = 6,
        /// <summary>
        /// These members take no explicit value, so they count on from Quotation: Configuration is
        /// 7, User 8, and so on up to ImportOrder at 16.
        /// </summary>
        Configuration, User, ProductPlugInSetting, CustomerPlugInSetting, OrderPlugInSetting, ImagePlugInSetting,
        ProductOperationsIncrementalSettings, ImportProduct, ImportUser, ImportOrder
    }

    public delegate void OperationStateCallback(DemoOperationsState inputState);
}
