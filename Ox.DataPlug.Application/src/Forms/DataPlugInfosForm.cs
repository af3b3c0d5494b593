/*
 * Compares the installation recorded on the server with the current one in a read-only grid of
 * three columns, one row per field, using the values held by CheckInstalledDataHelper. The caller
 * reads the user's answer from the dialog result set by the two buttons.
 */
using System;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Shown when the account was last used from another machine or another database folder:
    /// sets the installation known to the server beside this one. Yes goes on with this
    /// installation, No stops the sign-in.
    /// </summary>
    public class DataPlugInfosForm : OxForm
    {
        private System.ComponentModel.IContainer components;
        private OxLabel messageLabel;
        private DataGridView infosDataGridView;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn serverColumn;
        private DataGridViewTextBoxColumn currentColumn;
        private Panel buttonPanel;
        private OxButton yesButton;
        private OxButton noButton;

        public DataPlugInfosForm(string accountName)
        {
            InitializeComponent();
            messageLabel.Text = STRUtils.Format("Le compte {0} a été utilisé depuis une autre installation. Continuer avec cette installation ?", accountName);
            // The server side may be null, which leaves the previous-installation column blank.
            // The current side is read without a null check, so it must be set before this form is
            // built.
            IDataPlugInfosEntity server = CheckInstalledDataHelper.DataPlugInfosOnServer;
            IDataPlugInfosEntity current = CheckInstalledDataHelper.DataPlugCurrentInfos;
            AddRow("Poste", server != null ? server.MachineSerialNumber : null, current.MachineSerialNumber);
            AddRow(SR.DatabasePath, server != null ? server.DataBaseFolder : null, current.DataBaseFolder);
            AddRow(SR.Version, server != null ? server.Version : null, current.Version);
            // The "g" format gives the short date and short time in the current culture.
            AddRow("Dernière utilisation", server != null ? server.LastDateOfUse.ToString("g") : null, current.LastDateOfUse.ToString("g"));
        }

        private void AddRow(string name, string serverValue, string currentValue)
        {
            // Values go into the columns in order: label, previous installation, this
            // installation.
            infosDataGridView.Rows.Add(name, serverValue, currentValue);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Yes and No carry dialog results, so either click closes the form. Enter maps to Yes and
        /// Escape to No. The grid is added first so that its fill dock takes only the space left
        /// between the top label and the bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.messageLabel = new OxLabel();
            this.infosDataGridView = new DataGridView();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.serverColumn = new DataGridViewTextBoxColumn();
            this.currentColumn = new DataGridViewTextBoxColumn();
            this.buttonPanel = new Panel();
            this.yesButton = new OxButton();
            this.noButton = new OxButton();
            ((System.ComponentModel.ISupportInitialize)(this.infosDataGridView)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Dock = DockStyle.Top;
            this.messageLabel.Height = 48;
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Padding = new Padding(8);
            // 
            // infosDataGridView
            // 
            this.infosDataGridView.AllowUserToAddRows = false;
            this.infosDataGridView.AllowUserToDeleteRows = false;
            this.infosDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.infosDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.nameColumn,
            this.serverColumn,
            this.currentColumn});
            this.infosDataGridView.Dock = DockStyle.Fill;
            this.infosDataGridView.Name = "infosDataGridView";
            this.infosDataGridView.ReadOnly = true;
            this.infosDataGridView.RowHeadersVisible = false;
            // 
            // nameColumn
            // 
            this.nameColumn.HeaderText = "";
            this.nameColumn.Name = "nameColumn";
            // 
            // serverColumn
            // 
            this.serverColumn.HeaderText = "Installation précédente";
            this.serverColumn.Name = "serverColumn";
            // 
            // currentColumn
            // 
            this.currentColumn.HeaderText = "Cette installation";
            this.currentColumn.Name = "currentColumn";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.yesButton);
            this.buttonPanel.Controls.Add(this.noButton);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 40;
            this.buttonPanel.Name = "buttonPanel";
            // 
            // yesButton
            // 
            this.yesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.yesButton.DialogResult = DialogResult.Yes;
            this.yesButton.Location = new System.Drawing.Point(412, 8);
            this.yesButton.Name = "yesButton";
            this.yesButton.Size = new System.Drawing.Size(80, 24);
            this.yesButton.Text = "Oui";
            // 
            // noButton
            // 
            this.noButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.noButton.DialogResult = DialogResult.No;
            this.noButton.Location = new System.Drawing.Point(498, 8);
            this.noButton.Name = "noButton";
            this.noButton.Size = new System.Drawing.Size(80, 24);
            this.noButton.Text = "Non";
            // 
            // DataPlugInfosForm
            // 
            this.AcceptButton = this.yesButton;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.noButton;
            this.ClientSize = new System.Drawing.Size(590, 250);
            this.Controls.Add(this.infosDataGridView);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.buttonPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataPlugInfosForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.ValnetiaDataPlug;
            ((System.ComponentModel.ISupportInitialize)(this.infosDataGridView)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
