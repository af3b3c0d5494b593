/*
 * Registers the Sage Murano connector's dialog actions with the plug-in host and decides whether
 * each one may run. The class attributes give each action a GUID, a resource key, a menu group and
 * a connector action key, and SetModalFormIdInfo binds the same GUIDs to form types, four modal
 * and two SDI. Before an action proceeds, DoOnProcessing checks that a connector and company
 * settings exist, and opens the general settings form when they do not.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using DordeVel.OxPlugIn.UI;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.SageMuranoConnector.Helper;
using System.Runtime.InteropServices;
using OxConnectorEntity;
using Ox.SageMuranoConnector.Classes;

namespace Ox.SageMuranoConnector.UI
{
    /// <summary>
    /// The GUIDs here must match those in SetModalFormIdInfo; the first four actions share one menu
    /// group and the two scheduler actions share another.
    /// </summary>
    [OxPlugInInfo(Ignore = true, AutoLoad = true)]
    [OxSRPlugInActionInfo(typeof(SRProvider), "75FA9C17-8221-4784-A335-B245A6640894", "GeneralSettings", "", "",
        MenuGroup = "9578285E-7C6B-4A5D-B46A-86180D90F10B", Key = ConnectorActionEnum.Configure)]
    [OxSRPlugInActionInfo(typeof(SRProvider), "4E9215A7-D89B-49F6-B64E-2768A4835B8A", "ImportProductWizard", "", "",
        MenuGroup = "9578285E-7C6B-4A5D-B46A-86180D90F10B", Key = ConnectorActionEnum.ImportProduct)]
    [OxSRPlugInActionInfo(typeof(SRProvider), "371E6F28-227B-44ED-96E9-253891C1B18C", "ImportUserWizard", "", "",
        MenuGroup = "9578285E-7C6B-4A5D-B46A-86180D90F10B", Key = ConnectorActionEnum.ImportUser)]
    [OxSRPlugInActionInfo(typeof(SRProvider), "C55D788D-E999-4D7D-9723-4D11FFD0AE58", "ExportOrdersWizard", "", "",
        MenuGroup = "9578285E-7C6B-4A5D-B46A-86180D90F10B", Key = ConnectorActionEnum.ExportOrder)]
    [OxSRPlugInActionInfo(typeof(SRProvider), "28E42D55-0F85-48B3-BED5-15ED66704827", "SchedulerProcessForm", "", "",
        MenuGroup = "00C9AD2D-1FA1-45B0-90F6-68300A362A5D", Key = ConnectorActionEnum.OngoingTask)]
    [OxSRPlugInActionInfo(typeof(SRProvider), "7730F079-A4B9-4701-AB0A-AF74A53250E5", "SchedulerTaskHistoryForm", "", "",
    MenuGroup = "00C9AD2D-1FA1-45B0-90F6-68300A362A5D", Key = (int)ConnectorActionEnum.OngoingTask)]
    [ToolboxItem(false)]
    [Guid("E884BFC1-90EA-4C82-B03E-CAF8DAD5B80B")]
    sealed class ShowDialogComponent : AbstractShowDialogComponent
    {
        public ShowDialogComponent(IContainer container)
            : base(container)
        {
        }

        public ShowDialogComponent()
        {
        }

        #region Initialization

        /// <summary>
        /// Initialisation du traitement
        /// </summary>
        /// <remarks>
        /// Cette fonction est appellé qu'unr fois à l'initialisation du module
        /// </remarks>
        protected override void DoInitialization(IOxPlugInProcessor processor)
        {
            base.DoInitialization(processor);
        }
        /// <summary>
        /// Traitement sur execution de l'opération
        /// </summary>
        protected override IResult DoOnProcessing(IOxModalFormIdInfo formInfo, IOxPlugInActionInfo action)
        {
            // The settings action is bound to GeneralSettingsForm, so it returns OK without the
            // configuration check below.
            if (action.Equals("75FA9C17-8221-4784-A335-B245A6640894"))
            {
                return ResultServiceHelper.NewResultOK();
            }

            // The scheduler process action also skips the check and always proceeds.
            if (action.Equals("28E42D55-0F85-48B3-BED5-15ED66704827"))
            {
                return ResultServiceHelper.NewResultOK();
            }

            // A missing connector, missing settings or a CompanyNo of 0 each count as not
            // configured, and the user is then shown the settings form modally before the action
            // goes on.
            if ((InnerServicesHelper.SageMuranoConnector == null) || (InnerServicesHelper.DataSageMuranoSettings == null) || (InnerServicesHelper.DataSageMuranoSettings.CompanyNo == 0))
            {
                // The using block disposes the form once ShowDialog returns, whatever the user
                // chose.
                using (UI.GeneralSettingsForm frm = new UI.GeneralSettingsForm())
                {
                    frm.ShowDialog();
                }
            }

            // Only the connector is checked again: if it is still null after the settings form,
            // the action fails with an error, while settings whose CompanyNo is still 0 do not
            // block it.
            if (InnerServicesHelper.SageMuranoConnector == null)
            {
                return ResultServiceHelper.NewError();
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion Initialization

        /// <summary>
        /// Each entry pairs an action GUID from the class attributes with the form type the host
        /// opens for it.
        /// </summary>
        protected override void SetModalFormIdInfo()
        {
            Forms.Add(NewModalFormIdInfo(new Guid("75FA9C17-8221-4784-A335-B245A6640894"), typeof(UI.GeneralSettingsForm)));
            Forms.Add(NewModalFormIdInfo(new Guid("4E9215A7-D89B-49F6-B64E-2768A4835B8A"), typeof(UI.ImportProductWizardForm)));
            Forms.Add(NewModalFormIdInfo(new Guid("371E6F28-227B-44ED-96E9-253891C1B18C"), typeof(ImportUserWizardForm)));
            Forms.Add(NewModalFormIdInfo(new Guid("C55D788D-E999-4D7D-9723-4D11FFD0AE58"), typeof(ExportOrdersWizard)));
            // The two scheduler forms are registered as SDI forms, while the other four are modal.
            Forms.Add(NewSDIFormIdInfo(new Guid("28E42D55-0F85-48B3-BED5-15ED66704827"), typeof(SchedulerProcessForm)));
            Forms.Add(NewSDIFormIdInfo(new Guid("7730F079-A4B9-4701-AB0A-AF74A53250E5"), typeof(SchedulerTaskHistoryForm)));
        }
    }
}
