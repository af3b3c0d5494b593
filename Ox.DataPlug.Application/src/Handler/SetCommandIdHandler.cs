/*
 * Registers the main form's TechnicalMenu in ToolStripPlugin under a fixed command GUID and marks
 * it as an additional menu. The subscription to CreateMainForm happens only for an IOxApplication
 * sender. The handler skips a main form that is not an IOxMainForm, and DoFinalize does nothing.
 */
using System;
using Ox.Sys.OxComponentModel;
using DordeVel;
using Ox.DataPlug.Application.Forms;

namespace Ox.DataPlug.Application.Handler
{
    #region Evenements

    internal sealed class SetCommandIdHandler : AbstractAppDomainHandler
    {
        protected override void DoInitialize(Object sender)
        {
            if (sender is IOxApplication)
            {
                ((IOxApplication)sender).CreateMainForm += new OxApplicationHandler(SetCommandId_CreateMainForm);
            }
        }


        /// <summary>
        /// Uses only the form passed in. Because the GUID is constant, every call gives
        /// TechnicalMenu the same identifier.
        /// </summary>
        private static void InitTechnicalMenu(IOxMainForm mainForm)
        {
            mainForm.ToolStripPlugin.SetCommandId(mainForm.TechnicalMenu, new Guid("250B8C33-08F2-4B38-8C94-23979119DA31"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.TechnicalMenu, true);
        }

        private void SetCommandId_CreateMainForm(object sender, IOxApplicationArgs args)
        {
            var mainForm = ((IOxApplication)sender).ContextApplication.MainForm as IOxMainForm;
            if (mainForm != null)
            {
                InitTechnicalMenu(mainForm);
            }
        }

        protected override void DoFinalize(Object sender)
        {
        }
    }

    #endregion
}
