/*
 * Declares a plug-in contract: its assembly, a settable callback context, and five parameterless
 * actions, none returning a result.
 */
namespace Ox.CallBackLibrary.ContractContext_Class
{
    public interface IOxPlugInTemporary
    {
        System.Reflection.Assembly Assembly { get; }
        Ox.CallBackLibrary.IContextAppDomainCallBackLibrary ContextCallBack { get; set; }
        void ShowConfigurationForm();
        void ExportOrdersTo();
        void ImportProduct();
        void SchedulerSettings();
        void CheckSetting();
    }
}
