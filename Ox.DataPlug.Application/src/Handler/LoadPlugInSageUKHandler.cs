/*
 * Defines eight connector descriptors, each a sealed AbstractPlugInIdentityEventsHandler. Each
 * supplies a friendly name, a ModulesInfos plugin GUID, a connector module name, an assembly file
 * name and a resource entry. When the main form is created, each hides one menu item, tags it with
 * ConnectorTag, and registers it in ToolStripPlugin under its own constant command GUID as an
 * additional menu. None of these classes overrides Load or PlugInAllowedInMainQuickConnect, so
 * both come from the base class with no extra installation check. Only the handlers at the 200 and
 * ES entries override DownloadName.
 */
using System;
using System.Windows.Forms;

using Ox.DataPlug.Application.Forms;
using Ox.InternalConstants.DataPlug;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugIn_SageUK_50_2017_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        /// <summary>
        /// This is a verbatim literal, so the value is two segments joined by one literal
        /// backslash.
        /// </summary>
        private const string cst_FriendlyName = @"Sage50Accounts\2017";

        #endregion

        #region Methods

        /// <summary>
        /// Tag is set before Visible here. The handlers for the 200 and ES entries use the reverse
        /// order, but each line writes a different property.
        /// </summary>
        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageUK2017ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.SageUK2017ToolStripMenuItem.Visible = false;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageUK2017ToolStripMenuItem, new Guid("988F37D7-3A2D-4F02-8ED3-3D7E46E8038D"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageUK2017ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageUK2017Plugin; } }

        /// <summary>
        /// Six handlers in this file return this same module name string. It therefore does not
        /// tell them apart; PluginGuid, AssemblyFileName and the command GUID do.
        /// </summary>
        public override string ConnectorModuleName { get { return "[UK-SAGE-50]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageUKConnector2017.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2017; }
        }
        #endregion
    }

    /// <summary>
    /// Differs from the 50 handlers in its module name, and in overriding DownloadName.
    /// </summary>
    internal sealed class LoadPlugIn_SageUK_200_2021_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        private const string cst_FriendlyName = @"Sage200c\2021";

        #endregion

        #region Methods

        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageUK200ToolStripMenuItem.Visible = false;
            mainForm.SageUK200ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageUK200ToolStripMenuItem, new Guid("A6C3B9CB-9BCE-45A3-AFBB-041BDF2AFB35"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageUK200ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageUK200Plugin; } }

        public override string ConnectorModuleName { get { return "[UK-SAGE-200]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageUKConnector200.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage200UK2021; }
        }

        /// <summary>
        /// DownloadName returns the friendly name constant, so callers get the backslash path
        /// string rather than the base class value.
        /// </summary>
        public override string DownloadName
        {
            get { return cst_FriendlyName; }
        }
        #endregion
    }

    /// <summary>
    /// Same layout as the 200 handler, with its own menu item, module name, assembly name and
    /// command GUID.
    /// </summary>
    internal sealed class LoadPlugIn_SageES_Murano_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        private const string cst_FriendlyName = @"SageES\200c";

        #endregion

        #region Methods

        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageMurano_ToolStripMenuItem.Visible = false;
            mainForm.SageMurano_ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageMurano_ToolStripMenuItem, new Guid("9578285E-7C6B-4A5D-B46A-86180D90F10B"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageMurano_ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageMuranoPlugin; } }

        public override string ConnectorModuleName { get { return "[ES-SAGE-MURANO]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageMuranoConnector.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSageMurano; }
        }

        public override string DownloadName
        {
            // Like the 200 handler, the download name is the friendly name constant.
            get { return cst_FriendlyName; }
        }
        #endregion
    }



    /// <summary>
    /// Its menu item is SageUK2022ToolStripMenuItem. Apart from that item and its identity values,
    /// it follows the same steps as the other 50 handlers.
    /// </summary>
    internal sealed class LoadPlugIn_SageUK_50_2022_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        private const string cst_FriendlyName = @"Sage50Accounts\2022";

        #endregion

        #region Methods

        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageUK2022ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.SageUK2022ToolStripMenuItem.Visible = false;
            // Every handler in this file passes a different GUID to SetCommandId, and each goes
            // with a different menu item.
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageUK2022ToolStripMenuItem, new Guid("3670C97F-AE17-4D23-9A72-E353300D2EEE"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageUK2022ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageUK2022Plugin; } }

        public override string ConnectorModuleName { get { return "[UK-SAGE-50]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageUKConnector2022.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2022; }
        }
        #endregion
    }

    /// <summary>
    /// Same structure as the other 50 handlers, bound to SageUK2021ToolStripMenuItem and its own
    /// assembly file.
    /// </summary>
    internal sealed class LoadPlugIn_SageUK_50_2021_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        private const string cst_FriendlyName = @"Sage50Accounts\2021";

        #endregion

        #region Methods

        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageUK2021ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.SageUK2021ToolStripMenuItem.Visible = false;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageUK2021ToolStripMenuItem, new Guid("751FD42F-7A56-4E4E-B8C5-230351E4A22B"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageUK2021ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageUK2021Plugin; } }

        public override string ConnectorModuleName { get { return "[UK-SAGE-50]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageUKConnector2021.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2021; }
        }
        #endregion
    }

    /// <summary>
    /// Same structure, bound to SageUK2020ToolStripMenuItem. DownloadName is inherited unchanged.
    /// </summary>
    internal sealed class LoadPlugIn_SageUK_50_2020_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        private const string cst_FriendlyName = @"Sage50Accounts\2020";

        #endregion

        #region Methods

        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageUK2020ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.SageUK2020ToolStripMenuItem.Visible = false;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageUK2020ToolStripMenuItem, new Guid("474673DC-D8F6-4D68-B472-7116AF216353"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageUK2020ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageUK2020Plugin; } }

        public override string ConnectorModuleName { get { return "[UK-SAGE-50]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageUKConnector2020.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2020; }
        }
        #endregion
    }

    /// <summary>
    /// Same structure, bound to SageUK2019ToolStripMenuItem. Its friendly name, plugin GUID and
    /// assembly name are all distinct from its siblings.
    /// </summary>
    internal sealed class LoadPlugIn_SageUK_50_2019_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        private const string cst_FriendlyName = @"Sage50Accounts\2019";

        #endregion

        #region Methods

        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageUK2019ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.SageUK2019ToolStripMenuItem.Visible = false;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageUK2019ToolStripMenuItem, new Guid("E327A976-C887-4841-916F-5D0488F84930"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageUK2019ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageUK2019Plugin; } }

        public override string ConnectorModuleName { get { return "[UK-SAGE-50]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageUKConnector2019.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2019; }
        }
        #endregion
    }

    /// <summary>
    /// Same structure, bound to SageUK2018ToolStripMenuItem.
    /// </summary>
    internal sealed class LoadPlugIn_SageUK_50_2018_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        private const string cst_FriendlyName = @"Sage50Accounts\2018";

        #endregion

        #region Methods

        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.SageUK2018ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.SageUK2018ToolStripMenuItem.Visible = false;
            // This GUID is written in lower case. Guid parsing ignores case, so it is handled the
            // same way as the upper-case literals in this file.
            mainForm.ToolStripPlugin.SetCommandId(mainForm.SageUK2018ToolStripMenuItem, new Guid("7451dc6c-398d-4fac-831b-32b2d220b97f"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.SageUK2018ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName { get { return cst_FriendlyName; } }

        public override Guid PluginGuid { get { return ModulesInfos.SageUK2018Plugin; } }

        public override string ConnectorModuleName { get { return "[UK-SAGE-50]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageUKConnector2018.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage50Accounts2018; }
        }
        #endregion
    }
}
