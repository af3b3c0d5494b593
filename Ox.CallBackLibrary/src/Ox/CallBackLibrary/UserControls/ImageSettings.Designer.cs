namespace Ox.CallBackLibrary.UserControls
{
    partial class ImageSettings
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageSettings));
            this.pictureGroupBox = new System.Windows.Forms.GroupBox();
            this.imageBoxScroll = new DordeVel.UI.CommonControls.OxPictureBox();
            this.impageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.selectAnImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openImageFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.imagesPropertyGrid = new DordeVel.UI.CommonControls.OxPropertyGrid();
            this.restoreImageConfigurationBtn = new DordeVel.UI.CommonControls.OxButton();
            this.pictureGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxScroll)).BeginInit();
            this.impageContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureGroupBox
            // 
            this.pictureGroupBox.Controls.Add(this.imageBoxScroll);
            resources.ApplyResources(this.pictureGroupBox, "pictureGroupBox");
            this.pictureGroupBox.Name = "pictureGroupBox";
            this.pictureGroupBox.TabStop = false;
            // 
            // imageBoxScroll
            // 
            this.imageBoxScroll.CloneImage = true;
            this.imageBoxScroll.ContextMenuStrip = this.impageContextMenuStrip;
            this.imageBoxScroll.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.imageBoxScroll, "imageBoxScroll");
            this.imageBoxScroll.Name = "imageBoxScroll";
            this.imageBoxScroll.TabStop = false;
            // 
            // impageContextMenuStrip
            // 
            this.impageContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAnImageToolStripMenuItem});
            this.impageContextMenuStrip.Name = "impageContextMenuStrip";
            resources.ApplyResources(this.impageContextMenuStrip, "impageContextMenuStrip");
            // 
            // selectAnImageToolStripMenuItem
            // 
            this.selectAnImageToolStripMenuItem.Name = "selectAnImageToolStripMenuItem";
            resources.ApplyResources(this.selectAnImageToolStripMenuItem, "selectAnImageToolStripMenuItem");
            this.selectAnImageToolStripMenuItem.Click += new System.EventHandler(this.selectAnImageToolStripMenuItem_Click);
            // 
            // openImageFileDialog
            // 
            resources.ApplyResources(this.openImageFileDialog, "openImageFileDialog");
            // 
            // imagesPropertyGrid
            // 
            this.imagesPropertyGrid.BackColor = System.Drawing.Color.White;
            this.imagesPropertyGrid.CategoryForeColor = System.Drawing.Color.CornflowerBlue;
            this.imagesPropertyGrid.CommandsDisabledLinkColor = System.Drawing.Color.Gainsboro;
            this.imagesPropertyGrid.ItemsBehavior = DordeVel.UI.CommonControls.GridItemsBehavior.UnFoldAll;
            resources.ApplyResources(this.imagesPropertyGrid, "imagesPropertyGrid");
            this.imagesPropertyGrid.Name = "imagesPropertyGrid";
            this.imagesPropertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.imagesPropertyGrid.ToolbarVisible = false;
            this.imagesPropertyGrid.UseCompatibleTextRendering = true;
            this.imagesPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.imagesPropertyGrid_PropertyValueChanged);
            this.imagesPropertyGrid.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.imagesPropertyGrid_SelectedGridItemChanged);
            // 
            // restoreImageConfigurationBtn
            // 
            this.restoreImageConfigurationBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.restoreImageConfigurationBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.restoreImageConfigurationBtn.Image = ((System.Drawing.Image)(resources.GetObject("restoreImageConfigurationBtn.Image")));
            this.restoreImageConfigurationBtn.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            resources.ApplyResources(this.restoreImageConfigurationBtn, "restoreImageConfigurationBtn");
            this.restoreImageConfigurationBtn.Name = "restoreImageConfigurationBtn";
            this.restoreImageConfigurationBtn.UseVisualStyleBackColor = true;
            this.restoreImageConfigurationBtn.Click += new System.EventHandler(this.restoreImageConfigurationBtn_Click);
            // 
            // ImageSettings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.restoreImageConfigurationBtn);
            this.Controls.Add(this.imagesPropertyGrid);
            this.Controls.Add(this.pictureGroupBox);
            this.DoubleBuffered = true;
            this.Name = "ImageSettings";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.ImageSettings_Load);
            this.pictureGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageBoxScroll)).EndInit();
            this.impageContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox pictureGroupBox;
        private DordeVel.UI.CommonControls.OxPictureBox imageBoxScroll;
        private DordeVel.UI.CommonControls.OxPropertyGrid imagesPropertyGrid;
        private System.Windows.Forms.OpenFileDialog openImageFileDialog;
        private System.Windows.Forms.ContextMenuStrip impageContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem selectAnImageToolStripMenuItem;
        private DordeVel.UI.CommonControls.OxButton restoreImageConfigurationBtn;
    }
}
