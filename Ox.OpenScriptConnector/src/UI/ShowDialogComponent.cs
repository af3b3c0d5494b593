/*
 * Registers the connector's menu actions, maps each action id to the form it opens, and decides
 * whether a wizard may proceed. SetModalFormIdInfo fills the base Forms list with id-to-form-type
 * pairs, adding some only when a feature is enabled. DoOnProcessing returns a result for a
 * requested action. When a wizard's script target is inactive for the current data account, or no
 * script setting exists, it shows the general settings dialog and returns an error instead of OK.
 */
namespace Ox.OpenScript.UI
{
    using Valnetia.Framework.Script;
    using Valnetia.Framework.Script.Helper;
    using Ox.CommonApplicationServices.Helper;
    using Ox.ExcelConnector.Forms;
    using Ox.OpenScript.Helper;
    using Ox.Sys.OxComponentModel.OxPlugIn;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Helpers;
    using OxConnectorEntity;
    using DordeVel.OxPlugIn.UI;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    // Each action id string here matches a Guid registered in SetModalFormIdInfo. Two actions, the
    // scheduler process and task history forms, share the OngoingTask key and their own menu
    // group.
    [OxPlugInInfo(AutoLoad=true, Ignore=true), OxSRPlugInActionInfo(typeof(SRProvider), "{1684c813-51f0-4aa2-bbf9-71dcd2729872}", "GeneralSettings", "", "", MenuGroup="ec616490-5d0a-11e5-a837-0800200c9a66", Key=ConnectorActionEnum.Configure), OxSRPlugInActionInfo(typeof(SRProvider), "{edd8c5d7-719b-454f-a678-9541381b9bb0}", "ImportProductWizard", "", "", MenuGroup="ec616490-5d0a-11e5-a837-0800200c9a66", Key=ConnectorActionEnum.ImportProduct), OxSRPlugInActionInfo(typeof(SRProvider), "{7a5f4f9d-7e4c-44c1-a9de-64c22405f2d3}", "ImportUserWizard", "", "", MenuGroup="ec616490-5d0a-11e5-a837-0800200c9a66", Key=ConnectorActionEnum.ImportUser), OxSRPlugInActionInfo(typeof(SRProvider), "{5ca2b529-068b-4b66-ab19-3fa35bc28674}", "ExportOrdersWizard", "", "", MenuGroup="ec616490-5d0a-11e5-a837-0800200c9a66", Key=ConnectorActionEnum.ExportOrder), OxSRPlugInActionInfo(typeof(SRProvider), "{3fb34b32-ebae-4136-97cf-c65938b34410}", "ExportQuotationsWizard", "", "", MenuGroup="ec616490-5d0a-11e5-a837-0800200c9a66", Key=ConnectorActionEnum.ExportQuotation), OxSRPlugInActionInfo(typeof(SRProvider), "{727CCDFD-586A-459B-BB20-403EFACAFC90}", "SchedulerProcessForm", "", "", MenuGroup="01BC4981-4BD0-4FF3-928B-2A84F95AD348", Key=ConnectorActionEnum.OngoingTask), OxSRPlugInActionInfo(typeof(SRProvider), "{DB354618-16F4-4A8D-B6BF-59AFFD6753E2}", "UpdateOrderProgressStateWizard", "", "", MenuGroup="ec616490-5d0a-11e5-a837-0800200c9a66", Key=ConnectorActionEnum.UpdateOrderProgressState), OxSRPlugInActionInfo(typeof(SRProvider), "{d96926aa-8b26-4878-8b3a-2a9bec6fa5c5}", "SchedulerTaskHistoryForm", "", "", MenuGroup="01BC4981-4BD0-4FF3-928B-2A84F95AD348", Key=ConnectorActionEnum.OngoingTask), ToolboxItem(false), Guid("895d2d67-a769-4dd7-9567-60c384d56c60")]
    internal sealed class ShowDialogComponent : AbstractShowDialogComponent
    {
        public ShowDialogComponent(IContainer container) : base(container)
        {
        }

        public ShowDialogComponent()
        {
        }

        protected override void DoInitialization(IOxPlugInProcessor processor)
        {
            base.DoInitialization(processor);
        }

        protected override IResult DoOnProcessing(IOxModalFormIdInfo formInfo, IOxPlugInActionInfo action)
        {
            // The settings and scheduler process actions return OK before any script check, so
            // they stay reachable when scripts are not yet configured.
            if (action.Equals("{1684c813-51f0-4aa2-bbf9-71dcd2729872}"))
            {
                return ResultServiceHelper.NewResultOK(new string[0]);
            }
            if (action.Equals("{727CCDFD-586A-459B-BB20-403EFACAFC90}"))
            {
                return ResultServiceHelper.NewResultOK(new string[0]);
            }
            // Each wizard action is paired with its own ScriptTarget and checked against the
            // current data account id; && short-circuits, so only the matching action's lookup
            // runs. The final OpenScriptSetting == null test applies to any action not handled
            // above, including task history. Example: the import-user action with no active Users
            // script makes the first clause true, so the settings form opens.
            if ((((action.Equals("{7a5f4f9d-7e4c-44c1-a9de-64c22405f2d3}") && !ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Users, InnerServicesHelper.DataAccount.Id)) || (action.Equals("{edd8c5d7-719b-454f-a678-9541381b9bb0}") && !ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Products, InnerServicesHelper.DataAccount.Id))) || (action.Equals("{5ca2b529-068b-4b66-ab19-3fa35bc28674}") && !ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Orders, InnerServicesHelper.DataAccount.Id))) || ((action.Equals("{3fb34b32-ebae-4136-97cf-c65938b34410}") && !ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.Quotations, InnerServicesHelper.DataAccount.Id)) || ((action.Equals("{DB354618-16F4-4A8D-B6BF-59AFFD6753E2}") && !ScriptHelper.OpenScriptByTargetIsActive(ScriptTarget.OrderProgressStates, InnerServicesHelper.DataAccount.Id)) || ScriptHelper.OpenScriptSetting == null)))
            {
                // The using block disposes the modal form once ShowDialog returns.
                using (GeneralSettingsForm form = new GeneralSettingsForm())
                {
                    form.ShowDialog();
                }
                // The error is returned whatever the user does in the dialog, since its
                // DialogResult is never read.
                return ResultServiceHelper.NewError(new string[0]);
            }
            return ResultServiceHelper.NewResultOK(new string[0]);
        }

        protected override void SetModalFormIdInfo()
        {
            base.Forms.Add(base.NewModalFormIdInfo(new Guid("{1684c813-51f0-4aa2-bbf9-71dcd2729872}"), typeof(GeneralSettingsForm)));
            base.Forms.Add(base.NewModalFormIdInfo(new Guid("{edd8c5d7-719b-454f-a678-9541381b9bb0}"), typeof(ImportProductWizardForm)));
            base.Forms.Add(base.NewModalFormIdInfo(new Guid("{7a5f4f9d-7e4c-44c1-a9de-64c22405f2d3}"), typeof(ImportUsersWizardForm)));
            base.Forms.Add(base.NewModalFormIdInfo(new Guid("{5ca2b529-068b-4b66-ab19-3fa35bc28674}"), typeof(ExportOrdersWizardForm)));
            // The quotation export form is registered only when quotations are enabled, so no form
            // is mapped to that action id otherwise.
            if (DataApplicationHelper.QuotationIsEnabled())
            {
                base.Forms.Add(base.NewModalFormIdInfo(new Guid("{3fb34b32-ebae-4136-97cf-c65938b34410}"), typeof(exportQuotationsWizardForm)));
            }
            // The order progress wizard is registered only while the script service reports itself
            // active.
            if (InnerServicesHelper.OpenScriptIsActive)
            {
                base.Forms.Add(base.NewModalFormIdInfo(new Guid("{DB354618-16F4-4A8D-B6BF-59AFFD6753E2}"), typeof(UpdateOrderProgressStateWizardForm)));
            }
            // Both scheduler forms use NewSDIFormIdInfo rather than NewModalFormIdInfo, unlike the
            // wizards above.
            base.Forms.Add(base.NewSDIFormIdInfo(new Guid("{727CCDFD-586A-459B-BB20-403EFACAFC90}"), typeof(SchedulerProcessForm)));
            base.Forms.Add(base.NewSDIFormIdInfo(new Guid("{d96926aa-8b26-4878-8b3a-2a9bec6fa5c5}"), typeof(SchedulerTaskHistoryForm)));
        }
    }
}
