namespace Ox.OpenScript.UI
{
	partial class SchedulerTaskHistoryForm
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
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerTaskHistoryForm));
			this.taskSchedulerUserControl1 = new Ox.OpenScript.UI.UC.TaskSchedulerUserControl();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// taskSchedulerUserControl1
			// 
			resources.ApplyResources(this.taskSchedulerUserControl1, "taskSchedulerUserControl1");
			this.taskSchedulerUserControl1.Name = "taskSchedulerUserControl1";
			// 
			// SchedulerTaskHistoryForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.taskSchedulerUserControl1);
			this.MinimizeBox = false;
			this.Name = "SchedulerTaskHistoryForm";
			this.Load += new System.EventHandler(this.HistoriesTasksForm_Load);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private UC.TaskSchedulerUserControl taskSchedulerUserControl1;
	}
}
