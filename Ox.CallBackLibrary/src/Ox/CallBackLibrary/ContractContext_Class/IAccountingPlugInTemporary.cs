/*
 * Declares an accounting plug-in contract: its assembly, a settable callback context, and two
 * parameterless entry points.
 */
namespace Ox.CallBackLibrary.ContractContext_Class
{
    public interface IAccountingPlugInTemporary
    {
        System.Reflection.Assembly Assembly { get; }
        Ox.CallBackLibrary.IContextAppDomainCallBackLibrary ContextCallBack { get; set; }
        void ShowAccountingSettingsForm();
        void ShowGenerateAccountingJournalWizard();
    }
}
