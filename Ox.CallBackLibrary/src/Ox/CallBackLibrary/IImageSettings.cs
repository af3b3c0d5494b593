/*
 * Callback-library contract that adds two parameterless actions to a user control.
 */
using Ox.CallBackLibrary.Rules;
using DordeVel.UI.UIInterfaces;

namespace Ox.CallBackLibrary
{
    [ContractContextCallBackLibrary]
    public interface IImageSettings : IOxUserControl
    {
        void ClosePreviewForm();
        void PropertyGridRefresh();
    }
}
