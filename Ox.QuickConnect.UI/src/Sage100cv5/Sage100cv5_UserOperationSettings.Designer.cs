namespace Ox.QuickConnect.UI.Sage100cv5
{
    public partial class Sage100cv5_UserOperationSettings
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
            this.grpImportCustomer = new System.Windows.Forms.GroupBox();
            this.contactsRadioButton = new DordeVel.UI.CommonControls.OxRadioButton();
            this.allRadioButton = new DordeVel.UI.CommonControls.OxRadioButton();
            this.customersRadioButton = new DordeVel.UI.CommonControls.OxRadioButton();
            this.lblLine = new System.Windows.Forms.Label();
            this.ckbImportCostumerActive = new System.Windows.Forms.CheckBox();
            this.lblNFirst2 = new System.Windows.Forms.Label();
            this.userNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.allUserCheckBox = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpImportCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            //
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            this.lblTitle.Location = new System.Drawing.Point(54, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(334, 34);
            this.lblTitle.TabIndex = 2;
            this.lblTitle.Text = "Définir le nombre de clients/contacts à récupérer depuis \r\nSage 100c Gestion Comme" +
    "rciale v5";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpImportCustomer
            // 
            this.grpImportCustomer.Controls.Add(this.contactsRadioButton);
            this.grpImportCustomer.Controls.Add(this.allRadioButton);
            this.grpImportCustomer.Controls.Add(this.customersRadioButton);
            this.grpImportCustomer.Controls.Add(this.lblLine);
            this.grpImportCustomer.Controls.Add(this.ckbImportCostumerActive);
            this.grpImportCustomer.Controls.Add(this.lblNFirst2);
            this.grpImportCustomer.Controls.Add(this.userNumericUpDown);
            this.grpImportCustomer.Controls.Add(this.allUserCheckBox);
            this.grpImportCustomer.Controls.Add(this.label3);
            this.grpImportCustomer.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grpImportCustomer.Location = new System.Drawing.Point(0, 66);
            this.grpImportCustomer.Name = "grpImportCustomer";
            this.grpImportCustomer.Size = new System.Drawing.Size(432, 160);
            this.grpImportCustomer.TabIndex = 1;
            this.grpImportCustomer.TabStop = false;
            this.grpImportCustomer.Text = "    Import des Clients ";
            // 
            // contactsRadioButton
            // 
            this.contactsRadioButton.AutoSize = true;
            this.contactsRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.contactsRadioButton.Font = new System.Drawing.Font("Arial", 8F);
            this.contactsRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.contactsRadioButton.Location = new System.Drawing.Point(345, 123);
            this.contactsRadioButton.Name = "contactsRadioButton";
            this.contactsRadioButton.OffColor = System.Drawing.Color.Empty;
            this.contactsRadioButton.OnColor = System.Drawing.Color.Empty;
            this.contactsRadioButton.Size = new System.Drawing.Size(68, 18);
            this.contactsRadioButton.TabIndex = 15;
            this.contactsRadioButton.Text = "&Contacts";
            this.contactsRadioButton.UseVisualStyleBackColor = false;
            // 
            // allRadioButton
            // 
            this.allRadioButton.AutoSize = true;
            this.allRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.allRadioButton.Checked = true;
            this.allRadioButton.Font = new System.Drawing.Font("Arial", 8F);
            this.allRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.allRadioButton.Location = new System.Drawing.Point(35, 123);
            this.allRadioButton.Name = "allRadioButton";
            this.allRadioButton.OffColor = System.Drawing.Color.Empty;
            this.allRadioButton.OnColor = System.Drawing.Color.Empty;
            this.allRadioButton.Size = new System.Drawing.Size(156, 18);
            this.allRadioButton.TabIndex = 13;
            this.allRadioButton.TabStop = true;
            this.allRadioButton.Text = "To&us les clients et contacts";
            this.allRadioButton.UseVisualStyleBackColor = false;
            // 
            // customersRadioButton
            // 
            this.customersRadioButton.AutoSize = true;
            this.customersRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.customersRadioButton.Font = new System.Drawing.Font("Arial", 8F);
            this.customersRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.customersRadioButton.Location = new System.Drawing.Point(233, 123);
            this.customersRadioButton.Name = "customersRadioButton";
            this.customersRadioButton.OffColor = System.Drawing.Color.Empty;
            this.customersRadioButton.OnColor = System.Drawing.Color.Empty;
            this.customersRadioButton.Size = new System.Drawing.Size(57, 18);
            this.customersRadioButton.TabIndex = 14;
            this.customersRadioButton.Text = "&Clients";
            this.customersRadioButton.UseVisualStyleBackColor = false;
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine.Location = new System.Drawing.Point(6, 83);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(420, 2);
            this.lblLine.TabIndex = 12;
            // 
            // ckbImportCostumerActive
            // 
            this.ckbImportCostumerActive.AutoSize = true;
            this.ckbImportCostumerActive.Checked = true;
            this.ckbImportCostumerActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbImportCostumerActive.Location = new System.Drawing.Point(6, 4);
            this.ckbImportCostumerActive.Name = "ckbImportCostumerActive";
            this.ckbImportCostumerActive.Size = new System.Drawing.Size(15, 14);
            this.ckbImportCostumerActive.TabIndex = 11;
            this.ckbImportCostumerActive.UseVisualStyleBackColor = true;
            this.ckbImportCostumerActive.CheckedChanged += new System.EventHandler(this.ckbImportCostumerActive_CheckedChanged);
            // 
            // lblNFirst2
            // 
            this.lblNFirst2.AutoSize = true;
            this.lblNFirst2.Font = new System.Drawing.Font("Arial", 8F);
            this.lblNFirst2.Location = new System.Drawing.Point(233, 40);
            this.lblNFirst2.Name = "lblNFirst2";
            this.lblNFirst2.Size = new System.Drawing.Size(180, 14);
            this.lblNFirst2.TabIndex = 10;
            this.lblNFirst2.Text = "premiers et leurs contacts associés";
            // 
            // userNumericUpDown
            // 
            this.userNumericUpDown.Font = new System.Drawing.Font("Arial", 8F);
            this.userNumericUpDown.Location = new System.Drawing.Point(176, 38);
            this.userNumericUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.userNumericUpDown.Name = "userNumericUpDown";
            this.userNumericUpDown.Size = new System.Drawing.Size(51, 20);
            this.userNumericUpDown.TabIndex = 8;
            // 
            // allUserCheckBox
            // 
            this.allUserCheckBox.AutoSize = true;
            this.allUserCheckBox.Font = new System.Drawing.Font("Arial", 8F);
            this.allUserCheckBox.Location = new System.Drawing.Point(35, 40);
            this.allUserCheckBox.Name = "allUserCheckBox";
            this.allUserCheckBox.Size = new System.Drawing.Size(135, 18);
            this.allUserCheckBox.TabIndex = 7;
            this.allUserCheckBox.Text = "Tous les clients ou les ";
            this.allUserCheckBox.UseVisualStyleBackColor = true;
            this.allUserCheckBox.CheckedChanged += new System.EventHandler(this.allUserCheckBox_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8F);
            this.label3.Location = new System.Drawing.Point(0, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(431, 23);
            this.label3.TabIndex = 1;
            this.label3.Text = "Choix de l\'import des Clients/Contacts";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Sage100cv5_UserOperationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grpImportCustomer);
            this.Name = "Sage100cv5_UserOperationSettings";
            this.Size = new System.Drawing.Size(443, 235);
            this.Load += new System.EventHandler(this.Sage100c_TaskSettings_Load);
            this.grpImportCustomer.ResumeLayout(false);
            this.grpImportCustomer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox grpImportCustomer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblNFirst2;
        private System.Windows.Forms.NumericUpDown userNumericUpDown;
        private System.Windows.Forms.CheckBox allUserCheckBox;
        private System.Windows.Forms.CheckBox ckbImportCostumerActive;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblTitle;
        private DordeVel.UI.CommonControls.OxRadioButton contactsRadioButton;
        private DordeVel.UI.CommonControls.OxRadioButton allRadioButton;
        private DordeVel.UI.CommonControls.OxRadioButton customersRadioButton;
    }
}
#endregion
