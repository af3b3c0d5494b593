namespace Ox.SageMuranoConnector.UI
{
    partial class SchedulerTaskHistoryForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerTaskHistoryForm));
            this.taskSchedulerUserControl1 = new Ox.SageMuranoConnector.UI.UC.TaskSchedulerUserControl();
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
