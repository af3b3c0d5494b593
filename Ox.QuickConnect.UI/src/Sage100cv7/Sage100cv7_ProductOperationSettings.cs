/*
 * Shows and edits the product import settings of one connector: how many articles to fetch, which
 * price category to match and which tax category to use. On Load it reads the shared settings for
 * the fixed ConnectorName and the product setting type, and fills in defaults where parts are
 * missing. It then deserializes GenericSettings into viewProductModel and binds the controls to
 * that model and to OperationsSettings. If operations are not allowed, the whole control is
 * disabled instead. UserValidate later hands both objects to viewProductModel.SaveSettings, so
 * Load must have run first.
 */
using Ox.JsonSerializer;
using Ox.QuickConnect.UI.Resources;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using DordeVel.UI.CommonControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Ox.QuickConnect.UI.Sage100cv7
{
    /// <summary>
    /// Cette classe rapresente l'affichage des parametres des produits
    /// </summary>
    public class Sage100cv7_ProductOperationSettings : OxSharedUserControl
    {
        #region Properties

        /// <summary>
        /// ModelSimpleSettings
        /// </summary>
        private ProductOperationSimpleSettings viewProductModel { get; set; }

        /// <summary>
        /// ConnectorName
        /// </summary>
        private static readonly string ConnectorName = "8205df41defc4c4f8c8bfec3b610eaa6";

        #endregion

        #region Controls

        private IContainer components;
        private GroupBox grbImportProduct;
        private Label label1;
        /// <summary>
        /// Bound to NumberToExecute; InitializeComponent gives it the default minimum of 0 and a
        /// maximum of 5000.
        /// </summary>
        private NumericUpDown productNumericUpDown;
        private CheckBox allProductCheckBox;
        private Label lblNFirst;
        private Label lblLine;
        private Label lblTitle;
        private OxComboBox categoryPriceComboBox;
        private Label label3;
        private OxComboBox taxCategoryComboBox;

        #endregion
    
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        public Sage100cv7_ProductOperationSettings()
        {
            // Builds the controls and wires the Load and CheckedChanged handlers; no settings are
            // read until Load fires.
            InitializeComponent();
        }

        #endregion

        #region Events
       
        /// <summary>
        /// Page loading
        /// </summary>
        private void Sage100c_TaskSettings_Load(object sender, EventArgs e)
        {
            #region Load settings from Valnetia API (Json Serializer)

            // Get settings
            var simpleSettings = Ox.Sys.OxComponentModel.OxPlugIn.PluginServicesHost.Instance.LoadSimpleSettings(ConnectorName,
                                      (int)Ox.Sys.OxComponentModel.OxPlugIn.SettingType.Product, true);
            // A null result means nothing is stored yet, so an empty settings object of the
            // product type is started instead.
            if (simpleSettings == null)
            {
                simpleSettings =
                    new Ox.Sys.OxComponentModel.OxPlugIn.SharedSettings { Type = Ox.Sys.OxComponentModel.OxPlugIn.SettingType.Product };
            }

            if (simpleSettings.SharedOperationsSettings == null)
            {
                // Defaults when no operation settings exist: all operations on, zero to execute, a
                // maximum of 1001, execution and operations allowed.
                OperationsSettings = new SharedOperationsSettings
                {
                    AllOperations = true,
                    NumberToExecute = 0,
                    NumberMaxToExecute = 1001,
                    OperationToExecute = true,
                    OperationAllowed = true,
                };

                // Attached to simpleSettings so that the assignment below reads back the same
                // instance in either case.
                simpleSettings.SharedOperationsSettings = OperationsSettings;
            }

            OperationsSettings = simpleSettings.SharedOperationsSettings;

            // The view model, including the price and tax category lists that InitBinding uses,
            // comes only from the stored GenericSettings text.
            viewProductModel = JSonToObject.DeserializeAll<ProductOperationSimpleSettings>(simpleSettings.GenericSettings);

            #endregion

            //Check if operation allowed
            if (OperationsSettings.OperationAllowed)
            {
                //Init control bindings
                InitBinding();

                //Select value
                categoryPriceComboBox.SelectedValue = viewProductModel.PriceCategory;
                // The tax category is restored by its position in taxCategoryList, while the price
                // category above is matched by value. With the defaults, NumberMaxToExecute is
                // 1001, which is at least 1000, so the check below turns AllOperations from true
                // to false.
                taxCategoryComboBox.SelectedIndex = viewProductModel.taxCategoryIndex;

                //Uncheck all products when there are too many products
                if (OperationsSettings.AllOperations)
                    if (OperationsSettings != null && OperationsSettings.NumberMaxToExecute >= 1000)
                        OperationsSettings.AllOperations = false;
            }
            else
            {
                // Disabling the control disables every child, and no bindings are created in this
                // case.
                Enabled = false;
            }
        }

        /// <summary>
        /// Init the bindngs
        /// </summary>
        private void InitBinding()
        {
            // Both ValueMember and DisplayMember are Key, so the text shown is also the value
            // written to PriceCategory.
            categoryPriceComboBox.DataSource = new BindingSource(viewProductModel.PricesCategoryList, null);
            categoryPriceComboBox.ValueMember = "Key";
            categoryPriceComboBox.DisplayMember = "Key";

            taxCategoryComboBox.DataSource = viewProductModel.taxCategoryList;

            //Bindings Controls
            this.categoryPriceComboBox.DataBindings.Add(new Binding("SelectedValue", viewProductModel, "PriceCategory"));
            // Binding SelectedIndex means taxCategoryIndex stores a position, so reordering
            // taxCategoryList changes which category a saved index points to.
            this.taxCategoryComboBox.DataBindings.Add(new Binding("SelectedIndex", viewProductModel, "taxCategoryIndex"));

            // Checking the box sets AllOperations; the CheckedChanged handler warns when
            // NumberMaxToExecute is 1000 or more and disables the number box while it is checked.
            this.allProductCheckBox.DataBindings.Add(new Binding("Checked", OperationsSettings, "AllOperations"));
            this.productNumericUpDown.DataBindings.Add(new Binding("Value", OperationsSettings, "NumberToExecute"));
        }

        /// <summary>
        /// Check data before exit of plugin settings
        /// </summary>
        public override bool UserValidate()
        {
            // viewProductModel stays null until Load has run; in that case nothing is saved and
            // validation fails.
            if (viewProductModel != null)
            {
                return viewProductModel.SaveSettings(ConnectorName, OperationsSettings);
            }

            return false;
        }

        /// <summary>
        /// Handle check/uncheck of AllProducts checkbox.
        /// </summary>
        private void allProductCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            //To avoid to recover all products at a time,we are going to display a warning when the plugin is configured for more 1000 articles
            if (allProductCheckBox.Checked)
                if (OperationsSettings != null && OperationsSettings.NumberMaxToExecute >= 1000)
                    MessageBox.Show(this, SR.SageManyProducts, SR.SageManyProductsInformation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            
            //Do not allow the user to change the number of products to import if he clicks on AllProducts checkbox
            this.productNumericUpDown.Enabled = !allProductCheckBox.Checked;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTitle = new Label();
            this.grbImportProduct = new GroupBox();
            this.label3 = new Label();
            this.taxCategoryComboBox = new OxComboBox();
            this.categoryPriceComboBox = new OxComboBox();
            this.lblLine = new Label();
            this.lblNFirst = new Label();
            this.productNumericUpDown = new NumericUpDown();
            this.allProductCheckBox = new CheckBox();
            this.label1 = new Label();
            this.grbImportProduct.SuspendLayout();
            ((ISupportInitialize)(this.productNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new Font("Segoe UI Light", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.FromArgb(157, 57, 45);
            this.lblTitle.Location = new Point(0, 6);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(431, 43);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Définir le nombre d'articles, prix et TVA à récupérer depuis \r\nSage 100c Gestion Commerciale v7";
            this.lblTitle.TextAlign = ContentAlignment.MiddleCenter;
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
            this.grbImportProduct.Font = new Font("Arial", 9.75F);
            this.grbImportProduct.Location = new Point(0, 66);
            this.grbImportProduct.Name = "grbImportProduct";
            this.grbImportProduct.Size = new Size(432, 160);
            this.grbImportProduct.TabIndex = 1;
            this.grbImportProduct.TabStop = false;
            this.grbImportProduct.Text = "Import des Articles";
            // 
            // label3
            // 
            this.label3.Font = new Font("Arial", 8F);
            this.label3.Location = new Point(231, 90);
            this.label3.Name = "label3";
            this.label3.Size = new Size(190, 28);
            this.label3.TabIndex = 6;
            this.label3.Text = "Sélectionner la catégorie comptable pour associer le taux de TVA :";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // taxCategoryComboBox
            // 
            this.taxCategoryComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.taxCategoryComboBox.Font = new Font("Arial", 8F);
            this.taxCategoryComboBox.FormattingEnabled = true;
            this.taxCategoryComboBox.Location = new Point(234, 121);
            this.taxCategoryComboBox.Name = "taxCategoryComboBox";
            this.taxCategoryComboBox.Size = new Size(187, 22);
            this.taxCategoryComboBox.TabIndex = 7;
            // 
            // categoryPriceComboBox
            // 
            this.categoryPriceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.categoryPriceComboBox.Font = new Font("Arial", 8F);
            this.categoryPriceComboBox.FormattingEnabled = true;
            this.categoryPriceComboBox.Location = new Point(22, 121);
            this.categoryPriceComboBox.Name = "categoryPriceComboBox";
            this.categoryPriceComboBox.Size = new Size(174, 22);
            this.categoryPriceComboBox.TabIndex = 5;
            // 
            // lblLine
            // 
            this.lblLine.BorderStyle = BorderStyle.Fixed3D;
            this.lblLine.Location = new Point(6, 80);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new Size(420, 2);
            this.lblLine.TabIndex = 3;
            // 
            // lblNFirst
            // 
            this.lblNFirst.AutoSize = true;
            this.lblNFirst.Font = new Font("Arial", 8F);
            this.lblNFirst.Location = new Point(244, 42);
            this.lblNFirst.Name = "lblNFirst";
            this.lblNFirst.Size = new Size(151, 14);
            this.lblNFirst.TabIndex = 2;
            this.lblNFirst.Text = "premiers et leurs déclinaisons";
            // 
            // productNumericUpDown
            // 
            this.productNumericUpDown.Font = new Font("Arial", 8F);
            this.productNumericUpDown.Location = new Point(187, 38);
            this.productNumericUpDown.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.productNumericUpDown.Name = "productNumericUpDown";
            this.productNumericUpDown.Size = new Size(51, 20);
            this.productNumericUpDown.TabIndex = 1;
            // 
            // allProductCheckBox
            // 
            this.allProductCheckBox.AutoSize = true;
            this.allProductCheckBox.Font = new Font("Arial", 8F);
            this.allProductCheckBox.Location = new Point(42, 40);
            this.allProductCheckBox.Name = "allProductCheckBox";
            this.allProductCheckBox.Size = new Size(139, 18);
            this.allProductCheckBox.TabIndex = 0;
            this.allProductCheckBox.Text = "Tous les articles ou les ";
            this.allProductCheckBox.UseVisualStyleBackColor = true;
            this.allProductCheckBox.CheckedChanged += new EventHandler(this.allProductCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.Font = new Font("Arial", 8F);
            this.label1.Location = new Point(19, 90);
            this.label1.Name = "label1";
            this.label1.Size = new Size(177, 28);
            this.label1.TabIndex = 4;
            this.label1.Text = "Associer la catégorie tarifaire avec le tarif de l'article Valnetia :";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Sage100cv7_ProductOperationSettings
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.grbImportProduct);
            this.Name = "Sage100cv7_ProductOperationSettings";
            this.Size = new Size(443, 235);
            this.Load += new EventHandler(this.Sage100c_TaskSettings_Load);
            this.grbImportProduct.ResumeLayout(false);
            this.grbImportProduct.PerformLayout();
            ((ISupportInitialize)(this.productNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
