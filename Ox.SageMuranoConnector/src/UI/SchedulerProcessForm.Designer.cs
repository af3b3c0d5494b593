namespace Ox.SageMuranoConnector.UI
{
    partial class SchedulerProcessForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerProcessForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.oxUCSchedulerProcess1 = new DordeVel.Scheduling.OxUCSchedulerProcess();
            this.oxLabel1 = new DordeVel.UI.CommonControls.OxLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // oxUCSchedulerProcess1
            // 
            resources.ApplyResources(this.oxUCSchedulerProcess1, "oxUCSchedulerProcess1");
            this.oxUCSchedulerProcess1.Name = "oxUCSchedulerProcess1";
            // 
            // oxLabel1
            // 
            this.oxLabel1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.oxLabel1, "oxLabel1");
            this.oxLabel1.Name = "oxLabel1";
            // 
            // SchedulerProcessForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oxLabel1);
            this.Controls.Add(this.oxUCSchedulerProcess1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SchedulerProcessForm";
            this.Load += new System.EventHandler(this.SchedulerProcessForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DordeVel.Scheduling.OxUCSchedulerProcess oxUCSchedulerProcess1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private DordeVel.UI.CommonControls.OxLabel oxLabel1;
    }
}
