/*
 * Holds a numbered index and a priority for each connector scheduling task, from order download to
 * discount rule upload. Each task's index and priority hold the same number, and the fifteen tasks
 * are numbered 1 to 15 in the order they are declared. Code that needs a task's slot or priority
 * reads these constants, so changing one number moves that task for every caller.
 */
using Ox.Sys.OxServices.Scheduling;

namespace Ox.WinApplicationServices.Scheduling
{
  public static class ConnectorSettingConst
  {
    /// <summary>
    /// Order download is task 1. Each later pair goes up by one, ending with discount rules at 15,
    /// and no two tasks share a number.
    /// </summary>
    public const int IndiceField_DownLoadOrdersTaskClient = 1;
    public const int Priority_DownLoadOrdersTaskClient = 1;
    public const int IndiceField_ConnectorInsertOrdersTaskClient = 2;
    public const int Priority_ConnectorInsertOrdersTaskClient = 2;
    public const int IndiceField_ConnectorUpdateOnlyStockItemsTaskClient = 3;
    public const int Priority_ConnectorUpdateOnlyStockItemsTaskClient = 3;
    public const int IndiceField_ConnectorImportProductStockTaskClient = 4;
    public const int Priority_ConnectorImportProductStockTaskClient = 4;
    public const int IndiceField_ConnectorImportProductTaskClient = 5;
    public const int Priority_ConnectorImportProductTaskClient = 5;
    public const int IndiceField_UploadingImagesTaskClient = 6;
    public const int Priority_UploadingImagesTaskClient = 6;
    public const int IndiceField_UploadingProductsTaskClient = 7;
    public const int Priority_UploadingProductsTaskClient = 7;
    public const int IndiceField_ConnectorUpdateOnlyCustomerTaskClient = 8;
    public const int Priority_ConnectorUpdateOnlyCustomerTaskClient = 8;
    public const int IndiceField_ConnectorImportUserTaskClient = 9;
    public const int Priority_ConnectorImportUserTaskClient = 9;
    public const int IndiceField_UploadingUsersTaskClient = 10;
    public const int Priority_UploadingUsersTaskClient = 10;
    public const int IndiceField_ConnectorUpdateOrderProgressStateTaskClient = 11;
    public const int Priority_ConnectorUpdateOrderProgressStateTaskClient = 11;
    /// <summary>
    /// For task 12 the index constant is named for uploading and the priority constant for
    /// updating, but both hold 12 and refer to the same task.
    /// </summary>
    public const int IndiceField_ConnectorUploadOrderProgressStatesHistoryTaskClient = 12;
    public const int Priority_ConnectorUpdateOrderProgressStatesHistoryTaskClient = 12;
    public const int IndiceField_DownLoadQuotationsTaskClient = 13;
    public const int Priority_DownLoadQuotationsTaskClient = 13;
    public const int IndiceField_ExportQuotationsTaskClient = 14;
    public const int Priority_ExportQuotationsTaskClient = 14;
    public const int IndiceField_UploadDiscountRulesTaskClient = 15;
    public const int Priority_UploadDiscountRulesTaskClient = 15;
  }
}
