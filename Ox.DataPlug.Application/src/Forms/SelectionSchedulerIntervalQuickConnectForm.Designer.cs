namespace Ox.DataPlug.Application.Forms
{
    using Ox.CommonApplicationServices.Helper;
    using DordeVel.UI;
    using DordeVel.UI.CommonControls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ox.DataPlug.Application.Resources;

    partial class SelectionSchedulerIntervalQuickConnectForm
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionSchedulerIntervalQuickConnectForm));
            this.canceIntervallButton = new DordeVel.UI.CommonControls.OxButton();
            this.okIntervalButton = new DordeVel.UI.CommonControls.OxButton();
            this.oxDefaultLanguageLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.SchedulerIntervalPictureBox = new System.Windows.Forms.PictureBox();
            this.intervalValueNumericUpDown = new DordeVel.UI.CommonControls.OxNumericUpDown();
            this.labelHours = new DordeVel.UI.CommonControls.OxLabel();
            this.LogoConnectorNamePanel = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerIntervalPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalValueNumericUpDown)).BeginInit();
            this.LogoConnectorNamePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // canceIntervallButton
            // 
            resources.ApplyResources(this.canceIntervallButton, "canceIntervallButton");
            this.canceIntervallButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.canceIntervallButton.Name = "canceIntervallButton";
            this.canceIntervallButton.UseVisualStyleBackColor = true;
            this.canceIntervallButton.Click += new System.EventHandler(this.cancelIntervallButton_Click);
            // 
            // okIntervalButton
            // 
            resources.ApplyResources(this.okIntervalButton, "okIntervalButton");
            this.okIntervalButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.okIntervalButton.Name = "okIntervalButton";
            this.okIntervalButton.UseVisualStyleBackColor = true;
            this.okIntervalButton.Click += new System.EventHandler(this.okIntervalButton_Click);
            // 
            // oxDefaultLanguageLabel
            // 
            resources.ApplyResources(this.oxDefaultLanguageLabel, "oxDefaultLanguageLabel");
            this.oxDefaultLanguageLabel.Name = "oxDefaultLanguageLabel";
            // 
            // SchedulerIntervalPictureBox
            // 
            resources.ApplyResources(this.SchedulerIntervalPictureBox, "SchedulerIntervalPictureBox");
            this.SchedulerIntervalPictureBox.Name = "SchedulerIntervalPictureBox";
            this.SchedulerIntervalPictureBox.TabStop = false;
            // 
            // intervalValueNumericUpDown
            // 
            resources.ApplyResources(this.intervalValueNumericUpDown, "intervalValueNumericUpDown");
            this.intervalValueNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.intervalValueNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.intervalValueNumericUpDown.Name = "intervalValueNumericUpDown";
            this.intervalValueNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // labelHours
            // 
            resources.ApplyResources(this.labelHours, "labelHours");
            this.labelHours.Name = "labelHours";
            // 
            // LogoConnectorNamePanel
            // 
            resources.ApplyResources(this.LogoConnectorNamePanel, "LogoConnectorNamePanel");
            this.LogoConnectorNamePanel.BackColor = System.Drawing.Color.Transparent;
            this.LogoConnectorNamePanel.Controls.Add(this.SchedulerIntervalPictureBox);
            this.LogoConnectorNamePanel.Name = "LogoConnectorNamePanel";
            // 
            // SelectionSchedulerIntervalDemoForm
            // 
            resources.ApplyResources(this, "$this");
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("SelectionSchedulerIntervalDemoForm.Appearance.BackColor")));
            this.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("SelectionSchedulerIntervalDemoForm.Appearance.GradientMode")));
            this.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("SelectionSchedulerIntervalDemoForm.Appearance.Image")));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.canceIntervallButton);
            this.Controls.Add(this.labelHours);
            this.Controls.Add(this.oxDefaultLanguageLabel);
            this.Controls.Add(this.okIntervalButton);
            this.Controls.Add(this.intervalValueNumericUpDown);
            this.Controls.Add(this.LogoConnectorNamePanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "SelectionSchedulerIntervalDemoForm";
            this.Load += new System.EventHandler(this.SelectionSchedulerIntervalDemoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SchedulerIntervalPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intervalValueNumericUpDown)).EndInit();
            this.LogoConnectorNamePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private OxLabel oxDefaultLanguageLabel;
        private OxButton okIntervalButton;
        private OxButton canceIntervallButton;
        private PictureBox SchedulerIntervalPictureBox;
        private OxNumericUpDown intervalValueNumericUpDown;
        private OxLabel labelHours;
        private FlowLayoutPanel LogoConnectorNamePanel;
    }
}
