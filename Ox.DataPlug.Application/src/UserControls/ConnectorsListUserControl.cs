/*
 * Lists the installed connectors in a check box list whose checked state is the opposite of the
 * persisted LoadedConnectors setting, which holds the tags of unchecked connectors. Load fills the
 * list from InnerServicesHelperQuickConnect and keeps a copy of the setting for
 * CancelConnectorsSelection. It also starts unchecked any Sage OM 100 connector that is missing
 * its install or that IsNoOtherSageOMAlreadyInstalled rejects. Each selection change runs
 * SageOM100ShouldToBeInstalled, which may uncheck conflicting Sage OM 100 items and reports
 * missing installs through SageOM100ConnectorsNotInstalledHandler. ConnectorsListValidateSelection
 * writes the checked state back to the setting and reports whether it changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Handler;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;

namespace Ox.DataPlug.Application.UserControls
{
  /// <summary>
  /// ConnectorsListUserControl Control
  /// </summary>
  [ToolboxItem(true)]
  public class ConnectorsListUserControl : DordeVel.UI.OxUserControl
  {
    /// <summary>
    /// Installed connector handlers, bound as the list's DataSource so that item index i matches
    /// element i; Load replaces a null result with an empty list.
    /// </summary>
    private List<AbstractPlugInIdentityEventsHandler> _connectorHandlerInstalled;
    /// <summary>
    /// Invoked with (true, list of checked Sage OM 100 handlers whose install is missing) or with
    /// (false, null); when left unset, nothing is notified.
    /// </summary>
    public Action<bool, object> SageOM100ConnectorsNotInstalledHandler;
    /// <summary>
    /// Subset of the installed handlers that gets the Sage OM 100 checks, as returned by
    /// SageOM100ToCheckList.
    /// </summary>
    private List<AbstractPlugInIdentityEventsHandler> sage100ConnectorToCheckList;

    /// <summary>
    /// Initialise une nouvelle instance de la classe <see cref="ConnectorsListUserControl"/>.
    /// </summary>
    public ConnectorsListUserControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Copy of LoadedConnectors taken in Load before the loop edits it, so
    /// CancelConnectorsSelection can restore the stored value; it stays null when Load skips the
    /// list.
    /// </summary>
    private string[] LoadedConnectorsBeforeChanged { get; set; }

    /// <summary>
    /// Restores the setting to the Load copy without saving it; the check boxes themselves are not
    /// changed.
    /// </summary>
    public void CancelConnectorsSelection()
    {
      Settings.Default.LoadedConnectors.Clear();
      Settings.Default.LoadedConnectors.AddRange(LoadedConnectorsBeforeChanged);
    }

    private void ConnectorsListUserControl_Load(object sender, EventArgs e)
    {
      if (!DesignMode)
      {
        // Inside GeneralSettings the list and the caption get a fixed Tahoma style and colour.
        if ((sender != null) && (sender is DordeVel.UI.OxUserControl) && (((DordeVel.UI.OxUserControl)sender).ParentForm is GeneralSettings))
        {
          ConnectorSelectionCheckedListBox.Font = new Font(new FontFamily("Tahoma"), 8.25F, FontStyle.Regular,
          GraphicsUnit.Point);
          loadingConnectorsGroupControl.AppearanceCaption.Font = new Font(new FontFamily("Tahoma"), 8.25F, FontStyle.Bold,
          GraphicsUnit.Point);
          loadingConnectorsGroupControl.AppearanceCaption.ForeColor =
          ConnectorSelectionCheckedListBox.ForeColor = Color.FromArgb(32, 31, 53);
          // Setting Dock to None before Fill makes the docking be applied again, since setting the
          // same value twice would not change anything.
          loadingConnectorsGroupControl.Dock = DockStyle.None;
          loadingConnectorsGroupControl.Dock = DockStyle.Fill;
        }
        // ConnectorHandlerInstalled contains AbstractPlugInIdentityHandler
        _connectorHandlerInstalled = InnerServicesHelperQuickConnect.ConnectorsInstalled ?? new List<AbstractPlugInIdentityEventsHandler>();
        sage100ConnectorToCheckList = InnerServicesHelperQuickConnect.SageOM100ToCheckList(_connectorHandlerInstalled);
        if (CollectionUtils.IsElementListe(_connectorHandlerInstalled))
        {
          // Connectors List
          ConnectorSelectionCheckedListBox.SelectedValueChanged -=
          ConnectorSelectionCheckedListBox_SelectedValueChanged;
          // The SelectedValueChanged handler is detached while binding so that setting DataSource
          // does not run the Sage OM 100 checks on a half-built list; re-attaching it keeps the
          // single subscription made in InitializeComponent.
          ConnectorSelectionCheckedListBox.DataSource = _connectorHandlerInstalled;
          ConnectorSelectionCheckedListBox.DisplayMember = "SRName";
          ConnectorSelectionCheckedListBox.ValueMember = "ConnectorModuleName";
          ConnectorSelectionCheckedListBox.CheckOnClick = true;
          ConnectorSelectionCheckedListBox.SelectedValueChanged +=
          ConnectorSelectionCheckedListBox_SelectedValueChanged;
          // Loaded connector list
          LoadedConnectorsBeforeChanged = new string[Settings.Default.LoadedConnectors.Count];
          // The copy is taken before the loop below adds any tags, so a cancel restores the stored
          // value rather than these defaults.
          Settings.Default.LoadedConnectors.CopyTo(LoadedConnectorsBeforeChanged, 0);
          for (var i = 0; i < _connectorHandlerInstalled.Count; i++)
          {
            // In WelcomeWizardForm with AddSite false, every tag is added to the exclusion
            // setting, so the list starts with nothing checked.
            if ((sender != null) && (sender is DordeVel.UI.OxUserControl) && (((DordeVel.UI.OxUserControl)sender).ParentForm is WelcomeWizardForm) && !((WelcomeWizardForm)((DordeVel.UI.OxUserControl)sender).ParentForm).AddSite)
            {
              if (!Settings.Default.LoadedConnectors.Contains(_connectorHandlerInstalled[i].ConnectorTag))
              {
                Settings.Default.LoadedConnectors.Add(_connectorHandlerInstalled[i].ConnectorTag);
              }
            }
            // Sage OM 100 Plugin may be all not installed
            // If at least one is installed, no message will be displayed and for non
            // install SageOMPlugin, this one will be automatically remove in the list of those loaded
            if (CollectionUtils.IsElementListe(sage100ConnectorToCheckList) && sage100ConnectorToCheckList.Contains(_connectorHandlerInstalled[i]))
            {
              // A Sage OM 100 connector for which SageOM100IsInstalled is false starts unchecked.
              if (!InnerServicesHelperQuickConnect.SageOM100IsInstalled(_connectorHandlerInstalled[i]) && !Settings.Default.LoadedConnectors.Contains(_connectorHandlerInstalled[i].ConnectorTag))
              {
                Settings.Default.LoadedConnectors.Add(_connectorHandlerInstalled[i].ConnectorTag);
              }
              // Check if when we select a plugin, there is no other sage om 100 system already installed
              IDataResult<bool> isNoOtherSageOMPluginInstalled = InnerServicesHelperQuickConnect.IsNoOtherSageOMAlreadyInstalled(_connectorHandlerInstalled[i], sage100ConnectorToCheckList, null);
              // When IsNoOtherSageOMAlreadyInstalled reports failure (null is passed for the
              // checked list here), the connector also starts unchecked.
              if (!isNoOtherSageOMPluginInstalled.IsOk && !Settings.Default.LoadedConnectors.Contains(_connectorHandlerInstalled[i].ConnectorTag))
              {
                Settings.Default.LoadedConnectors.Add(_connectorHandlerInstalled[i].ConnectorTag);
              }
            }

            // Only tags absent from the exclusion setting are checked; index i is valid because
            // the items are bound from this same list in the same order.
            if (!Settings.Default.LoadedConnectors.Contains(_connectorHandlerInstalled[i].ConnectorTag))
            {
              ConnectorSelectionCheckedListBox.SetItemChecked(i, true);
            }
          }
          // Reports missing installs for the initial check state, because setting checks in the
          // loop does not raise SelectedValueChanged.
          SageOM100ShouldToBeInstalled();
        }
        else
        {
          // With no usable installed list, both the group and the list are hidden.
          loadingConnectorsGroupControl.Visible = ConnectorSelectionCheckedListBox.Visible = false;
        }
      }
      else
      {
        // In the designer the list stays hidden and no services are called.
        loadingConnectorsGroupControl.Visible = ConnectorSelectionCheckedListBox.Visible = false;
      }
    }

    /// <summary>
    /// Validate the connector selection
    /// </summary>
    /// <returns>True if loaded connectors list has been changed</returns>
    public bool ConnectorsListValidateSelection(bool forceSaveSetting = false)
    {
      // Copy of the previous exclusion tags, compared with the new tags to compute the return
      // value.
      var loadedConnectors = Settings.Default.LoadedConnectors.Cast<string>().ToList();
      var exclusionList = new List<string>();
      CheckedListBox.CheckedItemCollection items = ConnectorSelectionCheckedListBox.CheckedItems;
      // Each unchecked item adds its tag to the exclusion list, and each item's Load flag is set
      // to whether its tag is not excluded.
      foreach (AbstractPlugInIdentityEventsHandler item in ConnectorSelectionCheckedListBox.Items)
      {
        if (!items.Contains(item))
        {
          exclusionList.Add(item.ConnectorTag);
        }
        item.Load = !exclusionList.Contains(item.ConnectorTag);
      }
      // The setting is replaced, not merged. It is saved only when forceSaveSetting is true, so
      // CancelConnectorsSelection can still restore an unsaved change.
      Settings.Default.LoadedConnectors.Clear();
      Settings.Default.LoadedConnectors.AddRange(exclusionList.ToArray());
      // The result is true when there are items and the old and new tag lists differ in count or
      // in either set difference. For example, going from {A} to {A,B} gives true by count, while
      // going from {A,B} to {B,A} gives false because order is ignored.
      if (forceSaveSetting) Settings.Default.Save();
      // Connectors list has been changed
      return ConnectorSelectionCheckedListBox.Items.Count > 0 && (loadedConnectors.Count != Settings.Default.LoadedConnectors.Count || loadedConnectors.Except(Settings.Default.LoadedConnectors.Cast<string>().ToList()).Count() > 0 || Settings.Default.LoadedConnectors.Cast<string>().ToList().Except(loadedConnectors).Count() > 0);
    }

    /// <summary>
    /// Every selection change reruns the Sage OM 100 checks, and these may uncheck items.
    /// </summary>
    private void ConnectorSelectionCheckedListBox_SelectedValueChanged(object sender, EventArgs e)
    {
      SageOM100ShouldToBeInstalled();
    }

    /// <summary>
    /// Notifies whether checked Sage OM 100 connectors lack their Sage 100 installation
    /// </summary>
    public void SageOM100ShouldToBeInstalled()
    {
      // Gathering this list can itself uncheck items and show a message box.
      List<AbstractPlugInIdentityEventsHandler> listMissingSageOMPlugins = GetSageOM100PluginsNotInstalled();
      if (CollectionUtils.IsElementListe(listMissingSageOMPlugins))
      {
        // Show message
        if (SageOM100ConnectorsNotInstalledHandler != null)
        {
          // Sage OM Connector must have been checked to show a warning message
          SageOM100ConnectorsNotInstalledHandler.Invoke(true, listMissingSageOMPlugins);
        }
      }
      else
      {
        // With no missing installs, the handler receives false and null data.
        if (SageOM100ConnectorsNotInstalledHandler != null) SageOM100ConnectorsNotInstalledHandler.Invoke(false, null);
      }
    }

    /// <summary>
    /// Keeps only the checked Sage OM 100 handlers for which SageOM100IsInstalled is false; the
    /// result is always a new list, empty when none match.
    /// </summary>
    private List<AbstractPlugInIdentityEventsHandler> GetSageOM100PluginsNotInstalled()
    {
      var listMissingSageOMPlugins = new List<AbstractPlugInIdentityEventsHandler>();
      List<AbstractPlugInIdentityEventsHandler> sageOM100InstalledCheckedList = GetSageOM100PluginsChecked();
      if (CollectionUtils.IsElementListe(sageOM100InstalledCheckedList))
      {
        foreach (AbstractPlugInIdentityEventsHandler pluginInstalled in sageOM100InstalledCheckedList)
        {
          // Sage 100 should be installed because Sage OM 100 Connector is checked
          if (!InnerServicesHelperQuickConnect.SageOM100IsInstalled(pluginInstalled))
          {
            listMissingSageOMPlugins.Add(pluginInstalled);
          }
        }
      }
      return listMissingSageOMPlugins;
    }

    /// <summary>
    /// Returns null unless the installed, checked and Sage OM 100 lists all pass IsElementListe;
    /// otherwise it returns the checked Sage OM 100 handlers. When the selected item is one of
    /// them, it is either unchecked with a message on conflict, or it is kept while every other
    /// checked Sage OM 100 handler is unchecked and removed from the result.
    /// </summary>
    private List<AbstractPlugInIdentityEventsHandler> GetSageOM100PluginsChecked()
    {
      if (CollectionUtils.IsElementListe(_connectorHandlerInstalled)
        && CollectionUtils.IsElementListe(ConnectorSelectionCheckedListBox.CheckedItems.Cast<AbstractPlugInIdentityEventsHandler>().ToList())
        && CollectionUtils.IsElementListe(sage100ConnectorToCheckList))
      {
        // Some checked
        List<AbstractPlugInIdentityEventsHandler> sageOM100InstalledCheckList = ConnectorSelectionCheckedListBox.CheckedItems.Cast<AbstractPlugInIdentityEventsHandler>().Where(handler => sage100ConnectorToCheckList.Contains(handler)).ToList();
        if (CollectionUtils.IsElementListe(sageOM100InstalledCheckList) && ConnectorSelectionCheckedListBox.SelectedItem is AbstractPlugInIdentityEventsHandler)
        {
          var sage100ConnectorSelected = ConnectorSelectionCheckedListBox.SelectedItem as AbstractPlugInIdentityEventsHandler;
          // Only process to modification if the selected plugin is a sage om
          if (sageOM100InstalledCheckList.Contains(sage100ConnectorSelected))
          {
            // Check if when we select a plugin, there is no other sage om 100 system already installed
            IDataResult<bool> isNoOtherSageOMPluginInstalled = InnerServicesHelperQuickConnect.IsNoOtherSageOMAlreadyInstalled(
              sage100ConnectorSelected, sage100ConnectorToCheckList, sageOM100InstalledCheckList);
            // On conflict only the selected item is unchecked and ErrorDetails is shown; other
            // checked items are left as they are.
            if (!isNoOtherSageOMPluginInstalled.IsOk)
            {
              // Display non compatibility message box alert and setting unchecked
              ConnectorSelectionCheckedListBox.SetItemChecked(ConnectorSelectionCheckedListBox.SelectedIndex, false);
              MessageBox.Show(isNoOtherSageOMPluginInstalled.ErrorDetails, SR.ValnetiaDataPlug, MessageBoxButtons.OK, MessageBoxIcon.Information);
              return sageOM100InstalledCheckList;
            }
            // Uncheck the other sage om connectors
            List<AbstractPlugInIdentityEventsHandler> sageOM100InsallCheckListExceptSelected = sageOM100InstalledCheckList.Where(handler => handler != sage100ConnectorSelected).ToList();
            if (CollectionUtils.IsElementListe(sageOM100InsallCheckListExceptSelected))
            {
              // Contains<object> compares each list item with the handlers through object
              // equality, so the index used by SetItemChecked stays in step with Items.
              for (int i = 0; i < ConnectorSelectionCheckedListBox.Items.Count; i++)
              {
                if (sageOM100InsallCheckListExceptSelected.Contains<object>(ConnectorSelectionCheckedListBox.Items[i]))
                {
                  ConnectorSelectionCheckedListBox.SetItemChecked(i, false);
                  sageOM100InstalledCheckList.Remove(ConnectorSelectionCheckedListBox.Items[i] as AbstractPlugInIdentityEventsHandler);
                }
              }
            }
          }
        }
        return sageOM100InstalledCheckList;
      }
      return null;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing"> true if managed resources should be disposed; otherwise, false. </param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer component container when present, then lets the base class dispose
      // the child controls.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Composant Designer généré

    /// <summary>
    /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
    /// le contenu de cette méthode avec l'éditeur de code.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectorsListUserControl));
      this.loadingConnectorsGroupControl = new DevExpress.XtraEditors.GroupControl();
      this.ConnectorSelectionCheckedListBox = new System.Windows.Forms.CheckedListBox();
      ((System.ComponentModel.ISupportInitialize)(this.loadingConnectorsGroupControl)).BeginInit();
      this.loadingConnectorsGroupControl.SuspendLayout();
      this.SuspendLayout();
      // 
      // loadingConnectorsGroupControl
      // 
      this.loadingConnectorsGroupControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("loadingConnectorsGroupControl.Appearance.BackColor")));
      this.loadingConnectorsGroupControl.Appearance.Options.UseBackColor = true;
      this.loadingConnectorsGroupControl.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("loadingConnectorsGroupControl.AppearanceCaption.Font")));
      this.loadingConnectorsGroupControl.AppearanceCaption.ForeColor = ((System.Drawing.Color)(resources.GetObject("loadingConnectorsGroupControl.AppearanceCaption.ForeColor")));
      this.loadingConnectorsGroupControl.AppearanceCaption.Options.UseFont = true;
      this.loadingConnectorsGroupControl.AppearanceCaption.Options.UseForeColor = true;
      this.loadingConnectorsGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.loadingConnectorsGroupControl.Controls.Add(this.ConnectorSelectionCheckedListBox);
      resources.ApplyResources(this.loadingConnectorsGroupControl, "loadingConnectorsGroupControl");
      this.loadingConnectorsGroupControl.Name = "loadingConnectorsGroupControl";
      // 
      // ConnectorSelectionCheckedListBox
      // 
      this.ConnectorSelectionCheckedListBox.BackColor = System.Drawing.SystemColors.Control;
      this.ConnectorSelectionCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.ConnectorSelectionCheckedListBox.CheckOnClick = true;
      resources.ApplyResources(this.ConnectorSelectionCheckedListBox, "ConnectorSelectionCheckedListBox");
      this.ConnectorSelectionCheckedListBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(28)))), ((int)(((byte)(56)))), ((int)(((byte)(93)))));
      this.ConnectorSelectionCheckedListBox.FormattingEnabled = true;
      this.ConnectorSelectionCheckedListBox.Name = "ConnectorSelectionCheckedListBox";
      this.ConnectorSelectionCheckedListBox.SelectedValueChanged += new System.EventHandler(this.ConnectorSelectionCheckedListBox_SelectedValueChanged);
      // 
      // ConnectorsListUserControl
      // 
      this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("ConnectorsListUserControl.Appearance.BackColor")));
      this.Appearance.Options.UseBackColor = true;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.loadingConnectorsGroupControl);
      this.Name = "ConnectorsListUserControl";
      this.Load += new System.EventHandler(this.ConnectorsListUserControl_Load);
      ((System.ComponentModel.ISupportInitialize)(this.loadingConnectorsGroupControl)).EndInit();
      this.loadingConnectorsGroupControl.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.GroupControl loadingConnectorsGroupControl;
    /// <summary>
    /// Bound in Load to _connectorHandlerInstalled; it shows SRName and uses ConnectorModuleName as
    /// the value member.
    /// </summary>
    private System.Windows.Forms.CheckedListBox ConnectorSelectionCheckedListBox;

    #endregion composant Designer généré
  }
}
