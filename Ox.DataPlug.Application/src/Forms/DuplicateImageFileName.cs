/*
 * A read-only dialog that shows the given list of image file entries in a two-column grid under a
 * fixed message, and closes with OK. Each row shows an entry's FileName and SourceRefFilePath.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using Ox.DataPlug.Application.Resources;
using Ox.WinApplicationServices.WinEntity;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// Lists the image files to import that share their file name with another one, as the
    /// image import wizard finds them (each pair one after the other).
    /// </summary>
    public class DuplicateImageFileName : OxForm
    {
        private System.ComponentModel.IContainer components;
        private OxLabel messageLabel;
        private DataGridView duplicateDataGridView;
        private DataGridViewTextBoxColumn fileNameColumn;
        private DataGridViewTextBoxColumn sourceRefFilePathColumn;
        private Panel buttonPanel;
        private OxButton okButton;

        public DuplicateImageFileName(List<ImageFileList> duplicateFileList)
        {
            InitializeComponent();
            // InitializeComponent must run first, because it creates the grid and turns off column
            // generation. Only the FileName and SourceRefFilePath columns added there appear, so
            // any other property of ImageFileList stays hidden.
            duplicateDataGridView.DataSource = duplicateFileList;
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

        private void InitializeComponent()
        {
            this.messageLabel = new OxLabel();
            this.duplicateDataGridView = new DataGridView();
            this.fileNameColumn = new DataGridViewTextBoxColumn();
            this.sourceRefFilePathColumn = new DataGridViewTextBoxColumn();
            this.buttonPanel = new Panel();
            this.okButton = new OxButton();
            ((System.ComponentModel.ISupportInitialize)(this.duplicateDataGridView)).BeginInit();
            this.buttonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // messageLabel
            // 
            this.messageLabel.Dock = DockStyle.Top;
            this.messageLabel.Height = 32;
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Text = SR.FileExists;
            // 
            // duplicateDataGridView
            // 
            this.duplicateDataGridView.AllowUserToAddRows = false;
            this.duplicateDataGridView.AllowUserToDeleteRows = false;
            this.duplicateDataGridView.AutoGenerateColumns = false;
            this.duplicateDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.duplicateDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.fileNameColumn,
            this.sourceRefFilePathColumn});
            this.duplicateDataGridView.Dock = DockStyle.Fill;
            this.duplicateDataGridView.Name = "duplicateDataGridView";
            this.duplicateDataGridView.ReadOnly = true;
            // 
            // fileNameColumn
            // 
            this.fileNameColumn.DataPropertyName = "FileName";
            this.fileNameColumn.HeaderText = "Fichier";
            this.fileNameColumn.Name = "fileNameColumn";
            // 
            // sourceRefFilePathColumn
            // 
            this.sourceRefFilePathColumn.DataPropertyName = "SourceRefFilePath";
            this.sourceRefFilePathColumn.HeaderText = "Répertoire de référence";
            this.sourceRefFilePathColumn.Name = "sourceRefFilePathColumn";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Controls.Add(this.okButton);
            this.buttonPanel.Dock = DockStyle.Bottom;
            this.buttonPanel.Height = 40;
            this.buttonPanel.Name = "buttonPanel";
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(502, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 24);
            this.okButton.Text = "OK";
            // 
            // DuplicateImageFileName
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 360);
            this.Controls.Add(this.duplicateDataGridView);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.buttonPanel);
            this.Name = "DuplicateImageFileName";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.ImagesImportation;
            ((System.ComponentModel.ISupportInitialize)(this.duplicateDataGridView)).EndInit();
            this.buttonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
