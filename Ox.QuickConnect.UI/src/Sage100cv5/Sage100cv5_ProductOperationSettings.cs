/*
 * Lets the user choose how many products to import, a price category and a tax category, and
 * stores those choices under a fixed connector key. On Load, the stored Product settings give two
 * objects: OperationsSettings holds the count and the all-products flag, and viewProductModel,
 * read from JSON, holds the category lists and the saved selections. WinForms bindings tie the
 * controls to both objects, so edits change them directly. UserValidate passes both back to
 * viewProductModel.SaveSettings, so Load must have run first. The checkbox handler warns when all
 * products is checked and the maximum is 1000 or more, and it locks the count field.
 */
#region using directives

using System;
using System.Windows.Forms;
using Ox.QuickConnect.UI.Resources;
using Ox.Sys.OxComponentModel.OxPlugIn;

#endregion using directives

namespace Ox.QuickConnect.UI.Sage100cv5
{
    public class Sage100cv5_ProductOperationSettings : Ox.QuickConnect.UI.OxSharedUserControl
    {
        /// <summary>
        /// Built from the stored JSON on Load and the target of the combo box bindings. It stays
        /// null until then, which UserValidate checks for.
        /// </summary>
        ProductOperationSimpleSettings viewProductModel;
        /// <summary>
        /// Loading and saving both use this key, so changing it leaves previously stored settings
        /// unread.
        /// </summary>
        String ConnectorName = "73bf2de9cd844a05a4d962cf2c65587e";

        private System.ComponentModel.IContainer components;
        private Label lblTitle;
        private GroupBox grbImportProduct;
        private Label label1;
        private NumericUpDown productNumericUpDown;
        private CheckBox allProductCheckBox;
        private Label lblNFirst;
        private Label lblLine;
        private DordeVel.UI.CommonControls.OxComboBox categoryPriceComboBox;
        private Label label3;
        private DordeVel.UI.CommonControls.OxComboBox taxCategoryComboBox;

        public Sage100cv5_ProductOperationSettings()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent, so every control exists before this runs.
        /// </summary>
        private void Sage100c_TaskSettings_Load(Object sender, EventArgs e)
        {
            // With no stored settings, a new Product setting is created so the rest of the load
            // always has an object to fill.
            SharedSettings lSharedSettings = PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName, (int)SettingType.Product, true);
            if (lSharedSettings == null)
            {
                lSharedSettings = new SharedSettings { Type = SettingType.Product };
            }
            if (lSharedSettings.SharedOperationsSettings == null)
            {
                // First-run defaults. NumberMaxToExecute 1001 is at or above 1000, so the check
                // further down clears AllOperations straight away.
                this.OperationsSettings = new SharedOperationsSettings { AllOperations = true, NumberToExecute = 0, NumberMaxToExecute = 1001, OperationToExecute = true, OperationAllowed = true };
                lSharedSettings.SharedOperationsSettings = this.OperationsSettings;
            }
            // Point OperationsSettings at the stored instance so the bindings and the save act on
            // the same object.
            this.OperationsSettings = lSharedSettings.SharedOperationsSettings;


            // Read only after OperationsSettings is settled. This object supplies both the combo
            // lists and the saved selections used below.
            this.viewProductModel = Ox.JsonSerializer.JSonToObject.DeserializeAll<ProductOperationSimpleSettings>(lSharedSettings.GenericSettings);

            if (this.OperationsSettings.OperationAllowed)
            {
                // Bind first. The selection lines below need the combo boxes to already hold their
                // lists.
                this.InitBinding();
                this.categoryPriceComboBox.SelectedValue = this.viewProductModel.PriceCategory;
                // SelectedIndex must be -1 or lie within taxCategoryList, or the ComboBox throws
                // ArgumentOutOfRangeException.
                this.taxCategoryComboBox.SelectedIndex = this.viewProductModel.taxCategoryIndex;
                // Whenever the maximum is 1000 or more, the saved all-products choice is turned
                // off on load.
                if (this.OperationsSettings.AllOperations && OperationsSettings != null && this.OperationsSettings.NumberMaxToExecute >= 1000)
                {
                    this.OperationsSettings.AllOperations = false;
                }
            }
            else
            {
                // If the operation is not allowed, the whole screen is read-only and no bindings
                // are made.
                Enabled = false;
            }
        }

        /// <summary>
        /// A control property can carry only one Binding, and adding a second throws. Load calls
        /// this once, and only when the operation is allowed.
        /// </summary>
        private void InitBinding()
        {
            // Value and display both use Key, so PriceCategory stores the key text.
            this.categoryPriceComboBox.DataSource = new BindingSource(viewProductModel.PricesCategoryList, null);
            this.categoryPriceComboBox.ValueMember = "Key";
            this.categoryPriceComboBox.DisplayMember = "Key";
            // No DisplayMember is set, so each tax category is shown through its ToString.
            this.taxCategoryComboBox.DataSource = viewProductModel.taxCategoryList;

            this.categoryPriceComboBox.DataBindings.Add(new Binding("SelectedValue", this.viewProductModel, "PriceCategory"));
            // Bound by position, so taxCategoryIndex depends on the order of taxCategoryList.
            this.taxCategoryComboBox.DataBindings.Add(new Binding("SelectedIndex", this.viewProductModel, "taxCategoryIndex"));
            this.allProductCheckBox.DataBindings.Add(new Binding("Checked", this.OperationsSettings, "AllOperations"));
            // The control allows 0 to 5000. A stored NumberToExecute outside that range makes the
            // pushed Value throw.
            this.productNumericUpDown.DataBindings.Add(new Binding("Value", this.OperationsSettings, "NumberToExecute"));
        }

        public override Boolean UserValidate()
        {
            // Returns false if Load never built the model.
            return this.viewProductModel != null && this.viewProductModel.SaveSettings(ConnectorName, OperationsSettings);
        }

        /// <summary>
        /// Also raised when the binding pushes AllOperations into Checked on load, so the warning
        /// can appear then as well.
        /// </summary>
        private void allProductCheckBox_CheckedChanged(Object sender, EventArgs e)
        {
            // For example, with NumberMaxToExecute at 1001 checking the box shows the warning, and
            // at 999 it does not.
            if (this.allProductCheckBox.Checked && OperationsSettings != null && this.OperationsSettings.NumberMaxToExecute >= 1000)
            {
                MessageBox.Show(this, SR.SageManyProducts, SR.SageManyProductsInformation, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // A fixed product count only applies when "all products" is unchecked.
            productNumericUpDown.Enabled = !this.allProductCheckBox.Checked;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the layout and the French captions. The decimal built from {5000,0,0,0} is simply
        /// 5000. It also wires the CheckedChanged and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            lblTitle = new System.Windows.Forms.Label();
            grbImportProduct = new System.Windows.Forms.GroupBox();
            label3 = new System.Windows.Forms.Label();
            taxCategoryComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            categoryPriceComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            lblLine = new System.Windows.Forms.Label();
            lblNFirst = new System.Windows.Forms.Label();
            productNumericUpDown = new System.Windows.Forms.NumericUpDown();
            allProductCheckBox = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            grbImportProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)productNumericUpDown).BeginInit();
            SuspendLayout();
            // 
            // lblTitle
            // 
            lblTitle.Font = new System.Drawing.Font("Segoe UI Light", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.ForeColor = System.Drawing.Color.FromArgb(157, 57, 45);
            lblTitle.Location = new System.Drawing.Point(0, 6);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(431, 43);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Définir le nombre d\'articles, prix et TVA à récupérer depuis \r\nSage 100c Gestion Co" +
    "mmerciale v5";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grbImportProduct
            // 
            grbImportProduct.Controls.Add(label3);
            grbImportProduct.Controls.Add(taxCategoryComboBox);
            grbImportProduct.Controls.Add(categoryPriceComboBox);
            grbImportProduct.Controls.Add(lblLine);
            grbImportProduct.Controls.Add(lblNFirst);
            grbImportProduct.Controls.Add(productNumericUpDown);
            grbImportProduct.Controls.Add(allProductCheckBox);
            grbImportProduct.Controls.Add(label1);
            grbImportProduct.Font = new System.Drawing.Font("Arial", 9.75F);
            grbImportProduct.Location = new System.Drawing.Point(0, 66);
            grbImportProduct.Name = "grbImportProduct";
            grbImportProduct.Size = new System.Drawing.Size(432, 160);
            grbImportProduct.TabIndex = 1;
            grbImportProduct.TabStop = false;
            grbImportProduct.Text = "Import des Articles";
            // 
            // label3
            // 
            label3.Font = new System.Drawing.Font("Arial", 8F);
            label3.Location = new System.Drawing.Point(231, 90);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(190, 28);
            label3.TabIndex = 6;
            label3.Text = "Sélectionner la catégorie comptable pour associer le taux de TVA :";
            label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // taxCategoryComboBox
            // 
            taxCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            taxCategoryComboBox.Font = new System.Drawing.Font("Arial", 8F);
            taxCategoryComboBox.FormattingEnabled = true;
            taxCategoryComboBox.Location = new System.Drawing.Point(234, 121);
            taxCategoryComboBox.Name = "taxCategoryComboBox";
            taxCategoryComboBox.Size = new System.Drawing.Size(187, 22);
            taxCategoryComboBox.TabIndex = 7;
            // 
            // categoryPriceComboBox
            // 
            categoryPriceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            categoryPriceComboBox.Font = new System.Drawing.Font("Arial", 8F);
            categoryPriceComboBox.FormattingEnabled = true;
            categoryPriceComboBox.Location = new System.Drawing.Point(22, 121);
            categoryPriceComboBox.Name = "categoryPriceComboBox";
            categoryPriceComboBox.Size = new System.Drawing.Size(174, 22);
            categoryPriceComboBox.TabIndex = 5;
            // 
            // lblLine
            // 
            lblLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblLine.Location = new System.Drawing.Point(6, 80);
            lblLine.Name = "lblLine";
            lblLine.Size = new System.Drawing.Size(420, 2);
            lblLine.TabIndex = 3;
            // 
            // lblNFirst
            // 
            lblNFirst.AutoSize = true;
            lblNFirst.Font = new System.Drawing.Font("Arial", 8F);
            lblNFirst.Location = new System.Drawing.Point(244, 42);
            lblNFirst.Name = "lblNFirst";
            lblNFirst.Size = new System.Drawing.Size(151, 14);
            lblNFirst.TabIndex = 2;
            lblNFirst.Text = "premiers et leurs déclinaisons";
            // 
            // productNumericUpDown
            // 
            productNumericUpDown.Font = new System.Drawing.Font("Arial", 8F);
            productNumericUpDown.Location = new System.Drawing.Point(187, 38);
            productNumericUpDown.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            productNumericUpDown.Name = "productNumericUpDown";
            productNumericUpDown.Size = new System.Drawing.Size(51, 20);
            productNumericUpDown.TabIndex = 1;
            // 
            // allProductCheckBox
            // 
            allProductCheckBox.AutoSize = true;
            allProductCheckBox.Font = new System.Drawing.Font("Arial", 8F);
            allProductCheckBox.Location = new System.Drawing.Point(42, 40);
            allProductCheckBox.Name = "allProductCheckBox";
            allProductCheckBox.Size = new System.Drawing.Size(139, 18);
            allProductCheckBox.TabIndex = 0;
            allProductCheckBox.Text = "Tous les articles ou les ";
            allProductCheckBox.UseVisualStyleBackColor = true;
            allProductCheckBox.CheckedChanged += new System.EventHandler(allProductCheckBox_CheckedChanged);
            // 
            // label1
            // 
            label1.Font = new System.Drawing.Font("Arial", 8F);
            label1.Location = new System.Drawing.Point(19, 90);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(177, 28);
            label1.TabIndex = 4;
            label1.Text = "Associer la catégorie tarifaire avec le tarif de l\'article Shopnova :";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Sage100cv5_ProductOperationSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(lblTitle);
            Controls.Add(grbImportProduct);
            Name = "Sage100cv5_ProductOperationSettings";
            Size = new System.Drawing.Size(443, 235);
            Load += new System.EventHandler(Sage100c_TaskSettings_Load);
            grbImportProduct.ResumeLayout(false);
            grbImportProduct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)productNumericUpDown).EndInit();
            ResumeLayout(false);

        }
    }
}
