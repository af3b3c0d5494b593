namespace DordeVel.UI
{
    partial class OxListFileSystemContainerUC
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OxListFileSystemContainerUC));
            this.FileSystemListBox = new DordeVel.UI.CommonControls.OxListBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openContainningFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // FileSystemListBox
            // 
            resources.ApplyResources(this.FileSystemListBox, "FileSystemListBox");
            this.FileSystemListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileSystemListBox.ContextMenuStrip = this.contextMenuStrip;
            this.FileSystemListBox.FormattingEnabled = true;
            this.FileSystemListBox.Name = "FileSystemListBox";
            this.FileSystemListBox.SelectedIndexChanged += new System.EventHandler(this.FileSystemListBox_SelectedIndexChanged);
            // 
            // contextMenuStrip
            // 
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.openContainningFolderToolStripMenuItem,
            this.openToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            this.contextMenuStrip.Opened += new System.EventHandler(this.contextMenuStrip_Opened);
            // 
            // deleteToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteToolStripMenuItem, "deleteToolStripMenuItem");
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Tag = "1";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // openContainningFolderToolStripMenuItem
            // 
            resources.ApplyResources(this.openContainningFolderToolStripMenuItem, "openContainningFolderToolStripMenuItem");
            this.openContainningFolderToolStripMenuItem.Name = "openContainningFolderToolStripMenuItem";
            this.openContainningFolderToolStripMenuItem.Tag = "4";
            this.openContainningFolderToolStripMenuItem.Click += new System.EventHandler(this.openContainningFolderToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Tag = "2";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // OxListFileSystemContainerUC
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.FileSystemListBox);
            this.Name = "OxListFileSystemContainerUC";
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DordeVel.UI.CommonControls.OxListBox FileSystemListBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openContainningFolderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
    }
}
