namespace Ox.SageMuranoConnector.UI
{
    partial class LanguageChoiceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageChoiceForm));
            this.connectorFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.textLabel = new DordeVel.UI.CommonControls.OxLabel();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // connectorFlowLayoutPanel
            // 
            resources.ApplyResources(this.connectorFlowLayoutPanel, "connectorFlowLayoutPanel");
            this.connectorFlowLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.connectorFlowLayoutPanel.Name = "connectorFlowLayoutPanel";
            // 
            // textLabel
            // 
            resources.ApplyResources(this.textLabel, "textLabel");
            this.textLabel.BackColor = System.Drawing.Color.Transparent;
            this.textLabel.ForeColor = System.Drawing.SystemColors.AppWorkspace;
            this.textLabel.Name = "textLabel";
            // 
            // LanguageChoiceForm
            // 
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("LanguageChoiceForm.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textLabel);
            this.Controls.Add(this.connectorFlowLayoutPanel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "LanguageChoiceForm";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ActionChoiceForm_KeyDown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel connectorFlowLayoutPanel;
        private DordeVel.UI.CommonControls.OxLabel textLabel;
    }
}
