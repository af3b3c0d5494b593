namespace Ox.QuickConnect.UI.EBP
{
    partial class EBP_ProductOperationSettings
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.grbImportProduct = new System.Windows.Forms.GroupBox();
            this.lblLine = new System.Windows.Forms.Label();
            this.ckbImportProductActive = new System.Windows.Forms.CheckBox();
            this.lblNFirst = new System.Windows.Forms.Label();
            this.productNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.allProductCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rdbGroupCategory = new System.Windows.Forms.RadioButton();
            this.rdbFamilyCategory = new System.Windows.Forms.RadioButton();
            this.grbImportProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(57)))), ((int)(((byte)(45)))));
            this.lblTitle.Location = new System.Drawing.Point(71, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(301, 34);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Définir le nombre d'articles à récupérer depuis EBP et comment vont être structurées les catégories d'articles.";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbImportProduct
            // 
            this.grbImportProduct.Controls.Add(this.lblLine);
            this.grbImportProduct.Controls.Add(this.ckbImportProductActive);
            this.grbImportProduct.Controls.Add(this.lblNFirst);
            this.grbImportProduct.Controls.Add(this.productNumericUpDown);
            this.grbImportProduct.Controls.Add(this.allProductCheckBox);
            this.grbImportProduct.Controls.Add(this.label1);
            this.grbImportProduct.Controls.Add(this.rdbGroupCategory);
            this.grbImportProduct.Controls.Add(this.rdbFamilyCategory);
            this.grbImportProduct.Font = new System.Drawing.Font("Arial", 9.75F);
            this.grbImportProduct.Location = new System.Drawing.Point(0, 66);
            this.grbImportProduct.Name = "grbImportProduct";
            this.grbImportProduct.Size = new System.Drawing.Size(432, 160);
            this.grbImportProduct.TabIndex = 0;
            this.grbImportProduct.TabStop = false;
            this.grbImportProduct.Text = "    Import des Articles";
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine.Location = new System.Drawing.Point(6, 83);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(420, 2);
            this.lblLine.TabIndex = 8;
            // 
            // ckbImportProductActive
            // 
            this.ckbImportProductActive.AutoSize = true;
            this.ckbImportProductActive.Checked = true;
            this.ckbImportProductActive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbImportProductActive.Location = new System.Drawing.Point(6, 4);
            this.ckbImportProductActive.Name = "ckbImportProductActive";
            this.ckbImportProductActive.Size = new System.Drawing.Size(15, 14);
            this.ckbImportProductActive.TabIndex = 3;
            this.ckbImportProductActive.UseVisualStyleBackColor = true;
            this.ckbImportProductActive.CheckedChanged += new System.EventHandler(this.ckbImportProductActive_CheckedChanged);
            // 
            // lblNFirst
            // 
            this.lblNFirst.AutoSize = true;
            this.lblNFirst.Font = new System.Drawing.Font("Arial", 8F);
            this.lblNFirst.Location = new System.Drawing.Point(244, 42);
            this.lblNFirst.Name = "lblNFirst";
            this.lblNFirst.Size = new System.Drawing.Size(151, 14);
            this.lblNFirst.TabIndex = 6;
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
            this.productNumericUpDown.TabIndex = 4;
            // 
            // allProductCheckBox
            // 
            this.allProductCheckBox.AutoSize = true;
            this.allProductCheckBox.Font = new System.Drawing.Font("Arial", 8F);
            this.allProductCheckBox.Location = new System.Drawing.Point(42, 40);
            this.allProductCheckBox.Name = "allProductCheckBox";
            this.allProductCheckBox.Size = new System.Drawing.Size(139, 18);
            this.allProductCheckBox.TabIndex = 3;
            this.allProductCheckBox.Text = "Tous les articles ou les ";
            this.allProductCheckBox.UseVisualStyleBackColor = true;
            this.allProductCheckBox.CheckedChanged += new System.EventHandler(this.allProductCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8F);
            this.label1.Location = new System.Drawing.Point(56, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(320, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Les catégories d'article du site Valnetia utiliseront les champs EBP:";
            // 
            // rdbGroupCategory
            // 
            this.rdbGroupCategory.AutoSize = true;
            this.rdbGroupCategory.Font = new System.Drawing.Font("Arial", 8F);
            this.rdbGroupCategory.Location = new System.Drawing.Point(150, 133);
            this.rdbGroupCategory.Name = "rdbGroupCategory";
            this.rdbGroupCategory.Size = new System.Drawing.Size(124, 18);
            this.rdbGroupCategory.TabIndex = 1;
            this.rdbGroupCategory.TabStop = true;
            this.rdbGroupCategory.Text = "Groupe 1 / Groupe 2";
            this.rdbGroupCategory.UseVisualStyleBackColor = true;
            // 
            // rdbFamilyCategory
            // 
            this.rdbFamilyCategory.AutoSize = true;
            this.rdbFamilyCategory.Font = new System.Drawing.Font("Arial", 8F);
            this.rdbFamilyCategory.Location = new System.Drawing.Point(150, 110);
            this.rdbFamilyCategory.Name = "rdbFamilyCategory";
            this.rdbFamilyCategory.Size = new System.Drawing.Size(126, 18);
            this.rdbFamilyCategory.TabIndex = 0;
            this.rdbFamilyCategory.TabStop = true;
            this.rdbFamilyCategory.Text = "Famille / Sous Famille";
            this.rdbFamilyCategory.UseVisualStyleBackColor = true;
            // 
            // EBP_ProductOperationSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grbImportProduct);
            this.Name = "EBP_ProductOperationSettings";
            this.Size = new System.Drawing.Size(443, 235);
            this.Load += new System.EventHandler(this.EBP_TaskSettings_Load);
            this.grbImportProduct.ResumeLayout(false);
            this.grbImportProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grbImportProduct;
        private System.Windows.Forms.RadioButton rdbGroupCategory;
        private System.Windows.Forms.RadioButton rdbFamilyCategory;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown productNumericUpDown;
        private System.Windows.Forms.CheckBox allProductCheckBox;
        private System.Windows.Forms.Label lblNFirst;
        private System.Windows.Forms.CheckBox ckbImportProductActive;
        private System.Windows.Forms.Label lblLine;
        private System.Windows.Forms.Label lblTitle;
    }
}
