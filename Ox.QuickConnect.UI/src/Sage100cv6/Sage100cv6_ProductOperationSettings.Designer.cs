namespace Ox.QuickConnect.UI.Sage100cv6
{
    partial class Sage100cv6_ProductOperationSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.grbImportProduct = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.taxCategoryComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.categoryPriceComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.lblLine = new System.Windows.Forms.Label();
            this.lblNFirst = new System.Windows.Forms.Label();
            this.productNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.allProductCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grbImportProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            this.lblTitle.Location = new System.Drawing.Point(0, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(431, 43);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Définir le nombre d'articles, prix et TVA à récupérer depuis \r\nSage 100c Gestion Commerciale v6";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbImportProduct
            // 
            this.grbImportProduct.Controls.Add(this.label3);
            this.grbImportProduct.Controls.Add(this.taxCategoryComboBox);
            this.grbImportProduct.Controls.Add(this.categoryPriceComboBox);
            this.grbImportProduct.Controls.Add(this.lblLine);
            this.grbImportProduct.Controls.Add(this.lblNFirst);
            this.grbImportProduct.Controls.Add(this.productNumericUpDown);
            this.grbImportProduct.Controls.Add(this.allProductCheckBox);
            this.grbImportProduct.Controls.Add(this.label1);
            this.grbImportProduct.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grbImportProduct.Location = new System.Drawing.Point(0, 66);
            this.grbImportProduct.Name = "grbImportProduct";
            this.grbImportProduct.Size = new System.Drawing.Size(432, 160);
            this.grbImportProduct.TabIndex = 1;
            this.grbImportProduct.TabStop = false;
            this.grbImportProduct.Text = "Import des Articles";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8F);
            this.label3.Location = new System.Drawing.Point(231, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 28);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sélectionner la catégorie comptable pour associer le taux de TVA :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // taxCategoryComboBox
            // 
            this.taxCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.taxCategoryComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.taxCategoryComboBox.FormattingEnabled = true;
            this.taxCategoryComboBox.Location = new System.Drawing.Point(234, 121);
            this.taxCategoryComboBox.Name = "taxCategoryComboBox";
            this.taxCategoryComboBox.Size = new System.Drawing.Size(187, 22);
            this.taxCategoryComboBox.TabIndex = 7;
            // 
            // categoryPriceComboBox
            // 
            this.categoryPriceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.categoryPriceComboBox.Font = new System.Drawing.Font("Arial", 8F);
            this.categoryPriceComboBox.FormattingEnabled = true;
            this.categoryPriceComboBox.Location = new System.Drawing.Point(22, 121);
            this.categoryPriceComboBox.Name = "categoryPriceComboBox";
            this.categoryPriceComboBox.Size = new System.Drawing.Size(174, 22);
            this.categoryPriceComboBox.TabIndex = 5;
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine.Location = new System.Drawing.Point(6, 80);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(420, 2);
            this.lblLine.TabIndex = 3;
            // 
            // lblNFirst
            // 
            this.lblNFirst.AutoSize = true;
            this.lblNFirst.Font = new System.Drawing.Font("Arial", 8F);
            this.lblNFirst.Location = new System.Drawing.Point(244, 42);
            this.lblNFirst.Name = "lblNFirst";
            this.lblNFirst.Size = new System.Drawing.Size(151, 14);
            this.lblNFirst.TabIndex = 2;
            this.lblNFirst.Text = "premiers et leurs déclinaisons";
            // 
            // productNumericUpDown
            // 
            this.productNumericUpDown.Font = new System.Drawing.Font("Arial", 8F);
            this.productNumericUpDown.Location = new System.Drawing.Point(187, 38);
            this.productNumericUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.productNumericUpDown.Name = "productNumericUpDown";
            this.productNumericUpDown.Size = new System.Drawing.Size(51, 20);
            this.productNumericUpDown.TabIndex = 1;
            // 
            // allProductCheckBox
            // 
            this.allProductCheckBox.AutoSize = true;
            this.allProductCheckBox.Font = new System.Drawing.Font("Arial", 8F);
            this.allProductCheckBox.Location = new System.Drawing.Point(42, 40);
            this.allProductCheckBox.Name = "allProductCheckBox";
            this.allProductCheckBox.Size = new System.Drawing.Size(139, 18);
            this.allProductCheckBox.TabIndex = 0;
            this.allProductCheckBox.Text = "Tous les articles ou les ";
            this.allProductCheckBox.UseVisualStyleBackColor = true;
            this.allProductCheckBox.CheckedChanged += new System.EventHandler(this.allProductCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8F);
            this.label1.Location = new System.Drawing.Point(19, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 28);
            this.label1.TabIndex = 4;
            this.label1.Text = "Associer la catégorie tarifaire avec le tarif de l'article Valnetia :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Sage100cv6_ProductOperationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grbImportProduct);
            this.Name = "Sage100cv6_ProductOperationSettings";
            this.Size = new System.Drawing.Size(443, 235);
            this.Load += new System.EventHandler(this.Sage100c_TaskSettings_Load);
            this.grbImportProduct.ResumeLayout(false);
            this.grbImportProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbImportProduct;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown productNumericUpDown;
        private System.Windows.Forms.CheckBox allProductCheckBox;
        private System.Windows.Forms.Label lblNFirst;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblTitle;
        private DordeVel.UI.CommonControls.OxComboBox categoryPriceComboBox;
        private System.Windows.Forms.Label label3;
        private DordeVel.UI.CommonControls.OxComboBox taxCategoryComboBox;
    }
}
