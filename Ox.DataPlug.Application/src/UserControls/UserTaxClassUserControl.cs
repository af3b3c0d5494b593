/*
 * Shows the current account's tax classes in a read-only grid. On load, outside design mode, it
 * restores any saved grid layout, turns off dataset constraints, unlocks grid menus and
 * customization only in tech mode, then fills the table filtered by account. SaveLayout writes to
 * the same per-account, per-language file that LoadLayout reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Helper;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices.Helpers;
using DordeVel.UI;

namespace Ox.DataPlug.Application.UserControls
{
    [System.ComponentModel.ToolboxItem(true)]
    public partial class UserTaxClassUserControl : OxUserControl
    {
        const string cst_Req = @"SELECT * FROM UserTaxClasses WHERE (AccountsID = @AccountID)";
          
        public UserTaxClassUserControl()
        {
            InitializeComponent();
        }

        private void UserTaxClassControl_Load(object sender, EventArgs e)
        {
            // Skipped at design time so the designer does no file reads or queries.
            if(!DesignMode) 
            {
                LoadLayout();
                this.UserTaxClassesDataSet.EnforceConstraints = false;
                // The chained assignment gives all nine options the same IsTechMode result,
                // overriding the designer's values.
                this.gridView1.OptionsMenu.EnableColumnMenu = this.gridView1.OptionsMenu.EnableFooterMenu =this.gridView1.OptionsMenu.EnableGroupPanelMenu= this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems=this.gridView1.OptionsMenu.ShowGroupSortSummaryItems= this.gridView1.OptionsMenu.ShowGroupSummaryEditorItem=this.gridView1.OptionsView.ShowGroupPanel= this.gridView1.OptionsCustomization.AllowFilter =this.gridView1.OptionsCustomization.AllowQuickHideColumns = DataApplicationHelper.IsTechMode();

                ///////////////////// DataGrid ///////////////////////////////////////////
                DataHelper.LoadDataTable(this, cst_Req, UserTaxClassesDataSet.UserTaxClasses, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));
            }
        }

        #region Layout

        private void LoadLayout()
        {
            // Vérification de la présence d'un layout utilisateur
            if (File.Exists(Misc.UserTaxClassesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString())))
            {
                // Restored only if the file exists; otherwise the designer layout stays.
                gridView1.RestoreLayoutFromXml(Misc.UserTaxClassesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString()));
            }
        }

        /// <summary>
        /// Built from the same account and language arguments as LoadLayout, so a saved layout is
        /// found on the next load.
        /// </summary>
        public void SaveLayout()
        {
            // Enregistrement du Layout_Utilisatuer
            gridView1.SaveLayoutToXml(Misc.UserTaxClassesLayoutPathFileName(InnerServicesHelper.Identity.AccountId, Properties.Settings.Default.SoftDefaultLanguage.ToString()));
        }

        #endregion
    }
}
