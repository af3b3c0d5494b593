namespace Ox.QuickConnect.UI.EBP
{
    public partial class EBP_OrderOperationSettings
    {
        #region Composants Windows Form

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

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpExportOrder = new System.Windows.Forms.GroupBox();
            this.lblIncompletConfig = new System.Windows.Forms.Label();
            this.ckbExportOrderActive = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbPaymentMode = new System.Windows.Forms.ComboBox();
            this.grpExportOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            //
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            this.lblTitle.Location = new System.Drawing.Point(74, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(295, 34);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "L\'export des commandes n\'est disponible que si le SDK EBP a été installé et configuré";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpExportOrder
            // 
            this.grpExportOrder.Controls.Add(this.lblIncompletConfig);
            this.grpExportOrder.Controls.Add(this.ckbExportOrderActive);
            this.grpExportOrder.Controls.Add(this.label2);
            this.grpExportOrder.Controls.Add(this.cbbPaymentMode);
            this.grpExportOrder.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grpExportOrder.Location = new System.Drawing.Point(0, 66);
            this.grpExportOrder.Name = "grpExportOrder";
            this.grpExportOrder.Size = new System.Drawing.Size(432, 160);
            this.grpExportOrder.TabIndex = 2;
            this.grpExportOrder.TabStop = false;
            this.grpExportOrder.Text = "    Export des commandes";
            // 
            // lblIncompletConfig
            // 
            this.lblIncompletConfig.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncompletConfig.Location = new System.Drawing.Point(38, 108);
            this.lblIncompletConfig.Name = "lblIncompletConfig";
            this.lblIncompletConfig.Size = new System.Drawing.Size(364, 45);
            this.lblIncompletConfig.TabIndex = 4;
            // 
            // ckbExportOrderActive
            // 
            this.ckbExportOrderActive.AutoSize = true;
            this.ckbExportOrderActive.Checked = true;
            this.ckbExportOrderActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbExportOrderActive.Location = new System.Drawing.Point(6, 2);
            this.ckbExportOrderActive.Name = "ckbExportOrderActive";
            this.ckbExportOrderActive.Size = new System.Drawing.Size(15, 14);
            this.ckbExportOrderActive.TabIndex = 3;
            this.ckbExportOrderActive.UseVisualStyleBackColor = true;
            this.ckbExportOrderActive.CheckedChanged += new System.EventHandler(this.ckbExportOrderActive_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8F);
            this.label2.Location = new System.Drawing.Point(88, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(237, 28);
            this.label2.TabIndex = 2;
            this.label2.Text = "Le réglement des commandes Valnetia utiliseront \r\nle mode de réglement suivant :\r\n";
            // 
            // cbbPaymentMode
            // 
            this.cbbPaymentMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPaymentMode.Font = new System.Drawing.Font("Arial", 8F);
            this.cbbPaymentMode.FormattingEnabled = true;
            this.cbbPaymentMode.Location = new System.Drawing.Point(91, 78);
            this.cbbPaymentMode.Name = "cbbPaymentMode";
            this.cbbPaymentMode.Size = new System.Drawing.Size(259, 22);
            this.cbbPaymentMode.TabIndex = 0;
            // 
            // EBP_OrderOperationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grpExportOrder);
            this.Name = "EBP_OrderOperationSettings";
            this.Size = new System.Drawing.Size(443, 235);
            this.Load += new System.EventHandler(this.EBP_TaskSettings_Load);
            this.grpExportOrder.ResumeLayout(false);
            this.grpExportOrder.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpExportOrder;
        private System.Windows.Forms.ComboBox cbbPaymentMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox ckbExportOrderActive;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblIncompletConfig;
    }
}
#endregion
