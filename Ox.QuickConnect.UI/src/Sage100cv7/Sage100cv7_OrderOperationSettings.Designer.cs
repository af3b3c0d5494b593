namespace Ox.QuickConnect.UI.Sage100cv7
{
    partial class Sage100cv7_OrderOperationSettings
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

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.grpExportOrder = new System.Windows.Forms.GroupBox();
            this.orderTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.creditCardsComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.wireTransferComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.paypalComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.oxLabel26 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel28 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel1 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel2 = new DordeVel.UI.CommonControls.OxLabel();
            this.checkComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl13 = new DevExpress.XtraEditors.GroupControl();
            this.itemTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.shippingModeComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.shippingModeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.oxLabel4 = new DordeVel.UI.CommonControls.OxLabel();
            this.compteGComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.xtraTabPage5 = new DevExpress.XtraTab.XtraTabPage();
            this.oxLabel25 = new DordeVel.UI.CommonControls.OxLabel();
            this.salesOutsideEUComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.salesEUComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.oxLabel24 = new DordeVel.UI.CommonControls.OxLabel();
            this.lblIncompletConfig = new System.Windows.Forms.Label();
            this.ckbExportOrderActive = new System.Windows.Forms.CheckBox();
            this.grpExportOrder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderTabControl)).BeginInit();
            this.orderTabControl.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl13)).BeginInit();
            this.groupControl13.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.xtraTabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            this.lblTitle.Location = new System.Drawing.Point(39, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(364, 34);
            this.lblTitle.TabIndex = 3;
            this.lblTitle.Text = "Association des données de Sage 100c Gestion Commerciale v7 aux données Valnetia requis pour l'export des commandes";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpExportOrder
            // 
            this.grpExportOrder.Controls.Add(this.orderTabControl);
            this.grpExportOrder.Controls.Add(this.lblIncompletConfig);
            this.grpExportOrder.Controls.Add(this.ckbExportOrderActive);
            this.grpExportOrder.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grpExportOrder.Location = new System.Drawing.Point(0, 47);
            this.grpExportOrder.Name = "grpExportOrder";
            this.grpExportOrder.Size = new System.Drawing.Size(440, 185);
            this.grpExportOrder.TabIndex = 2;
            this.grpExportOrder.TabStop = false;
            this.grpExportOrder.Text = "    Export des commandes";
            // 
            // orderTabControl
            // 
            this.orderTabControl.Location = new System.Drawing.Point(6, 21);
            this.orderTabControl.MultiLine = DevExpress.Utils.DefaultBoolean.True;
            this.orderTabControl.Name = "orderTabControl";
            this.orderTabControl.SelectedTabPage = this.xtraTabPage1;
            this.orderTabControl.Size = new System.Drawing.Size(434, 160);
            this.orderTabControl.TabIndex = 6;
            this.orderTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4,
            this.xtraTabPage5});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.creditCardsComboBox);
            this.xtraTabPage1.Controls.Add(this.wireTransferComboBox);
            this.xtraTabPage1.Controls.Add(this.paypalComboBox);
            this.xtraTabPage1.Controls.Add(this.oxLabel26);
            this.xtraTabPage1.Controls.Add(this.oxLabel28);
            this.xtraTabPage1.Controls.Add(this.oxLabel1);
            this.xtraTabPage1.Controls.Add(this.oxLabel2);
            this.xtraTabPage1.Controls.Add(this.checkComboBox);
            this.xtraTabPage1.Font = new System.Drawing.Font("Arial", 8F);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(428, 114);
            this.xtraTabPage1.Text = "Modes de réglement Valnetia";
            // 
            // creditCardsComboBox
            // 
            this.creditCardsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.creditCardsComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.creditCardsComboBox.FormattingEnabled = true;
            this.creditCardsComboBox.Location = new System.Drawing.Point(228, 31);
            this.creditCardsComboBox.Name = "creditCardsComboBox";
            this.creditCardsComboBox.Size = new System.Drawing.Size(193, 22);
            this.creditCardsComboBox.TabIndex = 3;
            // 
            // wireTransferComboBox
            // 
            this.wireTransferComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wireTransferComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.wireTransferComboBox.FormattingEnabled = true;
            this.wireTransferComboBox.Location = new System.Drawing.Point(5, 77);
            this.wireTransferComboBox.Name = "wireTransferComboBox";
            this.wireTransferComboBox.Size = new System.Drawing.Size(193, 22);
            this.wireTransferComboBox.TabIndex = 5;
            // 
            // paypalComboBox
            // 
            this.paypalComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.paypalComboBox.FormattingEnabled = true;
            this.paypalComboBox.Location = new System.Drawing.Point(228, 76);
            this.paypalComboBox.Name = "paypalComboBox";
            this.paypalComboBox.Size = new System.Drawing.Size(193, 22);
            this.paypalComboBox.TabIndex = 8;
            // 
            // oxLabel26
            // 
            this.oxLabel26.AutoSize = true;
            this.oxLabel26.BackColor = System.Drawing.Color.Transparent;
            this.oxLabel26.Font = new System.Drawing.Font("Arial", 8F);
            this.oxLabel26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel26.Location = new System.Drawing.Point(5, 59);
            this.oxLabel26.Name = "oxLabel26";
            this.oxLabel26.Size = new System.Drawing.Size(62, 14);
            this.oxLabel26.TabIndex = 4;
            this.oxLabel26.Text = "&Virements :";
            // 
            // oxLabel28
            // 
            this.oxLabel28.AutoSize = true;
            this.oxLabel28.BackColor = System.Drawing.Color.Transparent;
            this.oxLabel28.Font = new System.Drawing.Font("Arial", 8F);
            this.oxLabel28.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel28.Location = new System.Drawing.Point(226, 58);
            this.oxLabel28.Name = "oxLabel28";
            this.oxLabel28.Size = new System.Drawing.Size(45, 14);
            this.oxLabel28.TabIndex = 6;
            this.oxLabel28.Text = "&Paypal :";
            // 
            // oxLabel1
            // 
            this.oxLabel1.AutoSize = true;
            this.oxLabel1.BackColor = System.Drawing.Color.Transparent;
            this.oxLabel1.Font = new System.Drawing.Font("Arial", 8F);
            this.oxLabel1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel1.Location = new System.Drawing.Point(5, 13);
            this.oxLabel1.Name = "oxLabel1";
            this.oxLabel1.Size = new System.Drawing.Size(56, 14);
            this.oxLabel1.TabIndex = 0;
            this.oxLabel1.Text = "&Chèques :";
            // 
            // oxLabel2
            // 
            this.oxLabel2.AutoSize = true;
            this.oxLabel2.BackColor = System.Drawing.Color.Transparent;
            this.oxLabel2.Font = new System.Drawing.Font("Arial", 8F);
            this.oxLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel2.Location = new System.Drawing.Point(226, 13);
            this.oxLabel2.Name = "oxLabel2";
            this.oxLabel2.Size = new System.Drawing.Size(96, 14);
            this.oxLabel2.TabIndex = 2;
            this.oxLabel2.Text = "Cartes ba&ncaires :";
            // 
            // checkComboBox
            // 
            this.checkComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.checkComboBox.FormattingEnabled = true;
            this.checkComboBox.Location = new System.Drawing.Point(5, 31);
            this.checkComboBox.Name = "checkComboBox";
            this.checkComboBox.Size = new System.Drawing.Size(193, 22);
            this.checkComboBox.TabIndex = 1;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.groupControl13);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(428, 114);
            this.xtraTabPage2.Text = "Remise globale des commandes";
            // 
            // groupControl13
            // 
            this.groupControl13.Appearance.BackColor = System.Drawing.Color.White;
            this.groupControl13.Appearance.Options.UseBackColor = true;
            this.groupControl13.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.groupControl13.Controls.Add(this.itemTextBox);
            this.groupControl13.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupControl13.Location = new System.Drawing.Point(47, 24);
            this.groupControl13.Name = "groupControl13";
            this.groupControl13.Size = new System.Drawing.Size(320, 62);
            this.groupControl13.TabIndex = 5;
            this.groupControl13.Text = "Associer un code article à la remise &globale des commandes :";
            // 
            // itemTextBox
            // 
            this.itemTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.itemTextBox.Font = new System.Drawing.Font("Arial", 8F);
            this.itemTextBox.Location = new System.Drawing.Point(28, 30);
            this.itemTextBox.Name = "itemTextBox";
            this.itemTextBox.Size = new System.Drawing.Size(267, 20);
            this.itemTextBox.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.shippingModeComboBox);
            this.xtraTabPage3.Controls.Add(this.shippingModeLabel);
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(428, 114);
            this.xtraTabPage3.Text = "Mode d'expédition";
            // 
            // shippingModeComboBox
            // 
            this.shippingModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shippingModeComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.shippingModeComboBox.FormattingEnabled = true;
            this.shippingModeComboBox.Location = new System.Drawing.Point(107, 54);
            this.shippingModeComboBox.Name = "shippingModeComboBox";
            this.shippingModeComboBox.Size = new System.Drawing.Size(217, 22);
            this.shippingModeComboBox.TabIndex = 25;
            // 
            // shippingModeLabel
            // 
            this.shippingModeLabel.AutoSize = true;
            this.shippingModeLabel.Font = new System.Drawing.Font("Arial", 8F);
            this.shippingModeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.shippingModeLabel.Location = new System.Drawing.Point(104, 35);
            this.shippingModeLabel.Name = "shippingModeLabel";
            this.shippingModeLabel.Size = new System.Drawing.Size(152, 14);
            this.shippingModeLabel.TabIndex = 24;
            this.shippingModeLabel.Text = "Mode d'expédition par défaut :";
            // 
            // xtraTabPage4
            // 
            this.xtraTabPage4.Controls.Add(this.oxLabel4);
            this.xtraTabPage4.Controls.Add(this.compteGComboBox);
            this.xtraTabPage4.Name = "xtraTabPage4";
            this.xtraTabPage4.Size = new System.Drawing.Size(428, 114);
            this.xtraTabPage4.Text = "Comptes clients";
            // 
            // oxLabel4
            // 
            this.oxLabel4.AutoSize = true;
            this.oxLabel4.Font = new System.Drawing.Font("Arial", 8F);
            this.oxLabel4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel4.Location = new System.Drawing.Point(75, 26);
            this.oxLabel4.Name = "oxLabel4";
            this.oxLabel4.Size = new System.Drawing.Size(142, 14);
            this.oxLabel4.TabIndex = 25;
            this.oxLabel4.Text = "Compte co&llectif par défaut :";
            // 
            // compteGComboBox
            // 
            this.compteGComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.compteGComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.compteGComboBox.FormattingEnabled = true;
            this.compteGComboBox.Location = new System.Drawing.Point(78, 45);
            this.compteGComboBox.Name = "compteGComboBox";
            this.compteGComboBox.Size = new System.Drawing.Size(242, 22);
            this.compteGComboBox.TabIndex = 0;
            // 
            // xtraTabPage5
            // 
            this.xtraTabPage5.Controls.Add(this.oxLabel25);
            this.xtraTabPage5.Controls.Add(this.salesOutsideEUComboBox);
            this.xtraTabPage5.Controls.Add(this.salesEUComboBox);
            this.xtraTabPage5.Controls.Add(this.oxLabel24);
            this.xtraTabPage5.Name = "xtraTabPage5";
            this.xtraTabPage5.Size = new System.Drawing.Size(428, 114);
            this.xtraTabPage5.Text = "Catégories comptables des ventes";
            // 
            // oxLabel25
            // 
            this.oxLabel25.AutoSize = true;
            this.oxLabel25.BackColor = System.Drawing.Color.Transparent;
            this.oxLabel25.Font = new System.Drawing.Font("Arial", 8F);
            this.oxLabel25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel25.Location = new System.Drawing.Point(52, 67);
            this.oxLabel25.Name = "oxLabel25";
            this.oxLabel25.Size = new System.Drawing.Size(75, 14);
            this.oxLabel25.TabIndex = 6;
            this.oxLabel25.Text = "&Vente export :";
            // 
            // salesOutsideEUComboBox
            // 
            this.salesOutsideEUComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.salesOutsideEUComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.salesOutsideEUComboBox.FormattingEnabled = true;
            this.salesOutsideEUComboBox.Location = new System.Drawing.Point(133, 64);
            this.salesOutsideEUComboBox.Name = "salesOutsideEUComboBox";
            this.salesOutsideEUComboBox.Size = new System.Drawing.Size(243, 22);
            this.salesOutsideEUComboBox.TabIndex = 7;
            // 
            // salesEUComboBox
            // 
            this.salesEUComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.salesEUComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.salesEUComboBox.FormattingEnabled = true;
            this.salesEUComboBox.Location = new System.Drawing.Point(133, 36);
            this.salesEUComboBox.Name = "salesEUComboBox";
            this.salesEUComboBox.Size = new System.Drawing.Size(243, 22);
            this.salesEUComboBox.TabIndex = 3;
            // 
            // oxLabel24
            // 
            this.oxLabel24.AutoSize = true;
            this.oxLabel24.BackColor = System.Drawing.Color.Transparent;
            this.oxLabel24.Font = new System.Drawing.Font("Arial", 8F);
            this.oxLabel24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.oxLabel24.Location = new System.Drawing.Point(70, 39);
            this.oxLabel24.Name = "oxLabel24";
            this.oxLabel24.Size = new System.Drawing.Size(57, 14);
            this.oxLabel24.TabIndex = 2;
            this.oxLabel24.Text = "&Vente UE :";
            // 
            // lblIncompletConfig
            // 
            this.lblIncompletConfig.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncompletConfig.Location = new System.Drawing.Point(37, 150);
            this.lblIncompletConfig.Name = "lblIncompletConfig";
            this.lblIncompletConfig.Size = new System.Drawing.Size(364, 26);
            this.lblIncompletConfig.TabIndex = 4;
            // 
            // ckbExportOrderActive
            // 
            this.ckbExportOrderActive.AutoSize = true;
            this.ckbExportOrderActive.Checked = true;
            this.ckbExportOrderActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbExportOrderActive.Location = new System.Drawing.Point(6, 4);
            this.ckbExportOrderActive.Name = "ckbExportOrderActive";
            this.ckbExportOrderActive.Size = new System.Drawing.Size(15, 14);
            this.ckbExportOrderActive.TabIndex = 3;
            this.ckbExportOrderActive.UseVisualStyleBackColor = true;
            this.ckbExportOrderActive.CheckedChanged += new System.EventHandler(this.ckbExportOrderActive_CheckedChanged);
            // 
            // Sage100cv7_OrderOperationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grpExportOrder);
            this.Name = "Sage100cv7_OrderOperationSettings";
            this.Size = new System.Drawing.Size(443, 235);
            this.Load += new System.EventHandler(this.Sage100c_TaskSettings_Load);
            this.grpExportOrder.ResumeLayout(false);
            this.grpExportOrder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderTabControl)).EndInit();
            this.orderTabControl.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl13)).EndInit();
            this.groupControl13.ResumeLayout(false);
            this.groupControl13.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPage4.ResumeLayout(false);
            this.xtraTabPage4.PerformLayout();
            this.xtraTabPage5.ResumeLayout(false);
            this.xtraTabPage5.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpExportOrder;
        private System.Windows.Forms.CheckBox ckbExportOrderActive;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblIncompletConfig;
        private DevExpress.XtraTab.XtraTabControl orderTabControl;
        private DordeVel.UI.CommonControls.OxComboBox creditCardsComboBox;
        private DordeVel.UI.CommonControls.OxComboBox paypalComboBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel28;
        private DordeVel.UI.CommonControls.OxLabel oxLabel2;
        private DordeVel.UI.CommonControls.OxComboBox wireTransferComboBox;
        private DordeVel.UI.CommonControls.OxComboBox checkComboBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel1;
        private DordeVel.UI.CommonControls.OxLabel oxLabel26;
        private DevExpress.XtraEditors.GroupControl groupControl13;
        private DordeVel.UI.CommonControls.OxTextBox itemTextBox;
        private DordeVel.UI.CommonControls.OxComboBox shippingModeComboBox;
        private DordeVel.UI.CommonControls.OxLabel shippingModeLabel;
        private DordeVel.UI.CommonControls.OxLabel oxLabel4;
        private DordeVel.UI.CommonControls.OxComboBox compteGComboBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel25;
        private DordeVel.UI.CommonControls.OxComboBox salesEUComboBox;
        private DordeVel.UI.CommonControls.OxComboBox salesOutsideEUComboBox;
        private DordeVel.UI.CommonControls.OxLabel oxLabel24;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
    }
}
