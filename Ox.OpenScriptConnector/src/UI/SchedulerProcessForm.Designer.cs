namespace Ox.OpenScript.UI
{
	partial class SchedulerProcessForm 
	{
		
		private System.ComponentModel.IContainer components = null;

		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ox.OpenScript.UI.SchedulerProcessForm));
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
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private DordeVel.Scheduling.OxUCSchedulerProcess oxUCSchedulerProcess1;
		private DordeVel.UI.CommonControls.OxLabel oxLabel1;
	}
}
