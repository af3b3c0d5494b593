namespace Ox.DataPlug.Application.UserControls
{
    partial class CustomerUserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Creates the list (search box, grid, pages) above the customer tabs, and wires the
        /// handlers of the control.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.oxTextBox2 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel3 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxTextBox12 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxTextBox5 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel4 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel2 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel12 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxTextBox4 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxTextBox13 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel1 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxTextBox14 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxTextBox3 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel13 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxTextBox6 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel5 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxTextBox10 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel9 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel8 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxTextBox9 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxTextBox7 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel10 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel11 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel6 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel7 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxTextBox8 = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxTextBox11 = new DordeVel.UI.CommonControls.OxTextBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.UserDataSet = new Ox.DataPlug.Application.DataSet.UserDataSet();
            this.UsersTableAdapter = new Ox.DataPlug.Application.DataSet.UserDataSetTableAdapters.UsersTableAdapter();
            this.userContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.userDataGridView = new DevExpress.XtraGrid.GridControl();
            this.usersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.emailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.firstNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingCellPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillingFax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.companyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountsIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SentToValnetia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mainInformationTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.BirthDateDateTimePicker = new DordeVel.UI.CommonControls.OxTextBox();
            this.fiscalCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.titleTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.externalIDTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.valnetiaIDTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.numberIntraCommunityVATTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.companyTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.emailTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.lastNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.firstNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customerAccountCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.dateofBirthLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.fiscalCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.titleLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.externalIDLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.valnetiaIDLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.numberIntraCommunityVATLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.companyLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.emailLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.lastNameLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.firstNameLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.addressPage = new DevExpress.XtraTab.XtraTabPage();
            this.billingAddressL2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressLine4TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressLine3TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressLine2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressLine1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.stateTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.faxTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.countryISOCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.secondaryPhoneLabelTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.postalCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.phoneTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.cityTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressL2Label = new DordeVel.UI.CommonControls.OxLabel();
            this.billingAddressFormattedRadioButton = new System.Windows.Forms.RadioButton();
            this.billingAddressLinesRadioButton = new System.Windows.Forms.RadioButton();
            this.billingAddressLine4Label = new DordeVel.UI.CommonControls.OxLabel();
            this.billingAddressLine3Label = new DordeVel.UI.CommonControls.OxLabel();
            this.billingAddressLine2Label = new DordeVel.UI.CommonControls.OxLabel();
            this.billingAddressLine1Label = new DordeVel.UI.CommonControls.OxLabel();
            this.billingAddressBlockRadioButton = new System.Windows.Forms.RadioButton();
            this.stateLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.countryLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.faxLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.postalCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.secondaryPhoneLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.cityLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.phoneLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.addressLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddresstabPage = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.oxLabel22 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddressL2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingAddressL1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingAddressLine2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingAddressLine1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingAddressL2Label = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddressL1Label = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddressLine2Label = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddressLine1Label = new DordeVel.UI.CommonControls.OxLabel();
            this.additionalTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.itemsDiscountPourcentageLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.itemsDiscountLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.subscribedToSMSMarketingCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.oxLabel19 = new DordeVel.UI.CommonControls.OxLabel();
            this.commentsTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.discountGridCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.salesRepTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.languageTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel17 = new DordeVel.UI.CommonControls.OxLabel();
            this.discountGridCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.priceToUseLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.globalDiscountPourcentageLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.discountLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel16 = new DordeVel.UI.CommonControls.OxLabel();
            this.languageLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.newsletterRemoveCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.categoriesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.category4TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.category3TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.category2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.category1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel15 = new DordeVel.UI.CommonControls.OxLabel();
            this.categoty3Label = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel14 = new DordeVel.UI.CommonControls.OxLabel();
            this.category1Label = new DordeVel.UI.CommonControls.OxLabel();
            this.accountingTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.accountNoTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel18 = new DordeVel.UI.CommonControls.OxLabel();
            this.discountRulesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.discountRulesDataGridView = new System.Windows.Forms.DataGridView();
            this.oxLabel25 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingTitleTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingCompanyTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingLastNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingFirstNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingPhoneTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingStateTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingCountryTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingCityTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingPostalCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel24 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel21 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel23 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel20 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingStateLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingPhoneLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingCountryLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingCityLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingPostalCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.userShippingAddressesdataGridView = new System.Windows.Forms.DataGridView();
            this.shippingAddressTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingAddressFormattedRadioButton = new System.Windows.Forms.RadioButton();
            this.shippingAddressLinesRadioButton = new System.Windows.Forms.RadioButton();
            this.shippingAddressBlockRadioButton = new System.Windows.Forms.RadioButton();
            this.shippingAddressLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.filterTransfertUsersCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.searchLabel = new System.Windows.Forms.GroupBox();
            this.lblFamilyName = new System.Windows.Forms.Label();
            this.customerFamilyTextbox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customFieldsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.customTextField1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customTextField2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customTextField3TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customTextField4TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.customNumericField1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customNumericField2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.customDateField1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customTextBlockField1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.AddrLabel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressStreet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressBuilding = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZipCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CountryISOCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Company = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FirstName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressFloor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressOtherInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressL1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressL2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressL3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AddressL4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pricePerPackagingTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.userProductPackagingGridView = new DordeVel.UI.CommonControls.MiroVanGridView();
            this.productPackagingBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productPakagingDataSetBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productPakagingDataSet = new Ox.DataPlug.Application.DataSet.ProductPakagingDataSet();
            this.productPackagingTableAdapter = new Ox.DataPlug.Application.DataSet.ProductPakagingDataSetTableAdapters.ProductPackagingTableAdapter();
            this.itemSKUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disableDiscountDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.accessRightsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.accessRightpanel = new System.Windows.Forms.Panel();
            this.userGroupTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel26 = new DordeVel.UI.CommonControls.OxLabel();
            this.temporaryEmailLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.emailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.firstNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.postalCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cityToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.phoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secondaryPhoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.faxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.companyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifiedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visibleColumnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cardView1 = new DevExpress.XtraGrid.Views.Card.CardView();
            this.colEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCellPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentToValnetia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCountryISOCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMPriceIdx = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPassword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCountryISOCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVATNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory1Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory3Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory2Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCategory4Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.billingAddressL1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressL1Label = new DordeVel.UI.CommonControls.OxLabel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.pageLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.pagesComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.colTaxClassName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxClassID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressStreet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressOtherInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesRepCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRewardPoints = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemoveFromNewsLetter = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiscalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExternalID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerAccount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerFamily = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldBlock1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldDate1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldFloat1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldFloat2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountCartItems = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountGridCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingTitle1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddressStreet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddressOtherInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubscribeToSMSMarketing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.NAFCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.legalFormTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel27 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel28 = new DordeVel.UI.CommonControls.OxLabel();
            this.userTypologyLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.priceToUseCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.rewardPointsCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.itemsDiscountCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.globalDiscountCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.sourceTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel29 = new DordeVel.UI.CommonControls.OxLabel();
            this.lastUpdatePerformedbyTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.lastUpdatePerformedbyLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.Active = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ItemSKU = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProductCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OriginalDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateBegin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DateEnd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridDiscountType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridLowerStep9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DGridDiscountLS9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscountCoupon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StopProcessingDiscount = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ShowStrikePrice = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.NameDiscount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountRulesDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userShippingAddressesdataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userProductPackagingGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPackagingBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPakagingDataSetBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPakagingDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2.Controls.Add(this.userTabControl);
            this.splitContainer1.Size = new System.Drawing.Size(900, 600);
            this.splitContainer1.SplitterDistance = 300;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.searchLabel);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.SplitterDistance = 52;
            // 
            // searchLabel
            // 
            this.searchLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Text = "Recherche";
            this.searchTextBox.Location = new System.Drawing.Point(10, 20);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(240, 20);
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            this.filterTransfertUsersCheckBox.AutoSize = true;
            this.filterTransfertUsersCheckBox.Location = new System.Drawing.Point(270, 20);
            this.filterTransfertUsersCheckBox.Name = "filterTransfertUsersCheckBox";
            this.filterTransfertUsersCheckBox.Text = "Utilisateurs à mettre à jour";
            this.filterTransfertUsersCheckBox.CheckedChanged += new System.EventHandler(this.filterTransfertUsersCheckBox_CheckedChanged);
            this.lblFamilyName.AutoSize = true;
            this.lblFamilyName.Location = new System.Drawing.Point(430, 23);
            this.lblFamilyName.Name = "lblFamilyName";
            this.lblFamilyName.Text = "Famille de clients";
            this.customerFamilyTextbox.Location = new System.Drawing.Point(540, 20);
            this.customerFamilyTextbox.Name = "customerFamilyTextbox";
            this.customerFamilyTextbox.Size = new System.Drawing.Size(160, 20);
            this.searchLabel.Controls.Add(this.searchTextBox);
            this.searchLabel.Controls.Add(this.filterTransfertUsersCheckBox);
            this.searchLabel.Controls.Add(this.lblFamilyName);
            this.searchLabel.Controls.Add(this.customerFamilyTextbox);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.userDataGridView);
            this.splitContainer4.Size = new System.Drawing.Size(900, 240);
            this.splitContainer4.SplitterDistance = 200;
            // 
            // splitContainer4.Panel2
            // 
            this.pageLabel.AutoSize = true;
            this.pageLabel.Location = new System.Drawing.Point(10, 13);
            this.pageLabel.Text = "Page";
            this.splitContainer4.Panel2.Controls.Add(this.pageLabel);
            this.pagesComboBox.Location = new System.Drawing.Point(190, 10);
            this.pagesComboBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer4.Panel2.Controls.Add(this.pagesComboBox);
            // 
            // userDataGridView
            // 
            this.userDataGridView.ContextMenuStrip = this.userContextMenuStrip;
            this.userDataGridView.DataSource = this.usersBindingSource;
            this.userDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userDataGridView.MainView = this.gridView1;
            this.userDataGridView.Name = "userDataGridView";
            this.userDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1,
            this.cardView1});
            // 
            // usersBindingSource
            // 
            this.usersBindingSource.DataMember = "Users";
            this.usersBindingSource.DataSource = this.UserDataSet;
            // 
            // UserDataSet
            // 
            this.UserDataSet.DataSetName = "UserDataSet";
            this.UserDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // UsersTableAdapter
            // 
            this.UsersTableAdapter.ClearBeforeFill = true;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colEmail,
            this.colFirstName,
            this.colLastName,
            this.colBillingAddress,
            this.colBillingCity,
            this.colBillingState,
            this.colBillingZipCode,
            this.colBillingPhone,
            this.colBillingCellPhone,
            this.colCompany,
            this.colCreated,
            this.colModified,
            this.colSentToValnetia,
            this.colID,
            this.colAccountsID,
            this.colBillingCountryISOCode,
            this.colBillingFax,
            this.colMPriceIdx,
            this.colValnetiaID,
            this.colPassword,
            this.colShippingAddress,
            this.colShippingCity,
            this.colShippingCompany,
            this.colShippingCountryISOCode,
            this.colShippingFirstName,
            this.colShippingLastName,
            this.colShippingPhone,
            this.colShippingState,
            this.colShippingZipCode,
            this.colVATNumber,
            this.colCategory1Name,
            this.colCategory3Name,
            this.colCategory2Name,
            this.colCategory4Name,
            this.colTaxClassName,
            this.colTaxClassID,
            this.colUserLanguage,
            this.colShippingTitle,
            this.colShippingStateName,
            this.colShippingAddressStreet,
            this.colShippingAddressOtherInfo,
            this.colSalesRepCode,
            this.colRewardPoints,
            this.colRemoveFromNewsLetter,
            this.colFiscalCode,
            this.colExternalID,
            this.colCustomerAccount,
            this.colCustomerFamily,
            this.colCustomFieldBlock1,
            this.colCustomFieldDate1,
            this.colCustomFieldFloat1,
            this.colCustomFieldFloat2,
            this.colCustomFieldText1,
            this.colCustomFieldText2,
            this.colCustomFieldText3,
            this.colCustomFieldText4,
            this.colDiscount,
            this.colDiscountCartItems,
            this.colDiscountGridCode,
            this.colComment,
            this.colBillingTitle,
            this.colBillingTitle1,
            this.colBillingStateName,
            this.colBillingAddressStreet,
            this.colBillingAddressOtherInfo,
            this.colAppID,
            this.colSubscribeToSMSMarketing});
            this.gridView1.GridControl = this.userDataGridView;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged_1);
            this.colEmail.Caption = "E-mail";
            this.colEmail.FieldName = "Email";
            this.colEmail.Name = "colEmail";
            this.colEmail.Visible = true;
            this.colEmail.VisibleIndex = 0;
            this.colFirstName.Caption = "Prénom";
            this.colFirstName.FieldName = "FirstName";
            this.colFirstName.Name = "colFirstName";
            this.colFirstName.Visible = true;
            this.colFirstName.VisibleIndex = 1;
            this.colLastName.Caption = "Nom";
            this.colLastName.FieldName = "LastName";
            this.colLastName.Name = "colLastName";
            this.colLastName.Visible = true;
            this.colLastName.VisibleIndex = 2;
            this.colBillingAddress.Caption = "Adresse";
            this.colBillingAddress.FieldName = "BillingAddress";
            this.colBillingAddress.Name = "colBillingAddress";
            this.colBillingAddress.Visible = true;
            this.colBillingAddress.VisibleIndex = 4;
            this.colBillingCity.Caption = "Ville";
            this.colBillingCity.FieldName = "BillingCity";
            this.colBillingCity.Name = "colBillingCity";
            this.colBillingCity.Visible = true;
            this.colBillingCity.VisibleIndex = 6;
            this.colBillingState.Caption = "État";
            this.colBillingState.FieldName = "BillingState";
            this.colBillingState.Name = "colBillingState";
            this.colBillingZipCode.Caption = "Code postal";
            this.colBillingZipCode.FieldName = "BillingZipCode";
            this.colBillingZipCode.Name = "colBillingZipCode";
            this.colBillingZipCode.Visible = true;
            this.colBillingZipCode.VisibleIndex = 5;
            this.colBillingPhone.Caption = "Téléphone";
            this.colBillingPhone.FieldName = "BillingPhone";
            this.colBillingPhone.Name = "colBillingPhone";
            this.colBillingPhone.Visible = true;
            this.colBillingPhone.VisibleIndex = 7;
            this.colBillingCellPhone.Caption = "Téléphone portable";
            this.colBillingCellPhone.FieldName = "BillingCellPhone";
            this.colBillingCellPhone.Name = "colBillingCellPhone";
            this.colCompany.Caption = "Société";
            this.colCompany.FieldName = "Company";
            this.colCompany.Name = "colCompany";
            this.colCompany.Visible = true;
            this.colCompany.VisibleIndex = 3;
            this.colCreated.Caption = "Créé le";
            this.colCreated.FieldName = "Created";
            this.colCreated.Name = "colCreated";
            this.colCreated.Visible = true;
            this.colCreated.VisibleIndex = 8;
            this.colModified.Caption = "Modifié le";
            this.colModified.FieldName = "Modified";
            this.colModified.Name = "colModified";
            this.colModified.Visible = true;
            this.colModified.VisibleIndex = 9;
            this.colSentToValnetia.Caption = "Envoyé le";
            this.colSentToValnetia.FieldName = "SentToValnetia";
            this.colSentToValnetia.Name = "colSentToValnetia";
            this.colSentToValnetia.Visible = true;
            this.colSentToValnetia.VisibleIndex = 10;
            this.colID.Caption = "ID";
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colAccountsID.Caption = "Compte";
            this.colAccountsID.FieldName = "AccountsID";
            this.colAccountsID.Name = "colAccountsID";
            this.colBillingCountryISOCode.Caption = "Code pays";
            this.colBillingCountryISOCode.FieldName = "BillingCountryISOCode";
            this.colBillingCountryISOCode.Name = "colBillingCountryISOCode";
            this.colBillingFax.Caption = "Fax";
            this.colBillingFax.FieldName = "BillingFax";
            this.colBillingFax.Name = "colBillingFax";
            this.colMPriceIdx.Caption = "Niveau de prix";
            this.colMPriceIdx.FieldName = "MPriceIdx";
            this.colMPriceIdx.Name = "colMPriceIdx";
            this.colValnetiaID.Caption = "ID Valnetia";
            this.colValnetiaID.FieldName = "ValnetiaID";
            this.colValnetiaID.Name = "colValnetiaID";
            this.colPassword.Caption = "Mot de passe";
            this.colPassword.FieldName = "Password";
            this.colPassword.Name = "colPassword";
            this.colShippingAddress.Caption = "Adresse (livraison)";
            this.colShippingAddress.FieldName = "ShippingAddress";
            this.colShippingAddress.Name = "colShippingAddress";
            this.colShippingCity.Caption = "Ville (livraison)";
            this.colShippingCity.FieldName = "ShippingCity";
            this.colShippingCity.Name = "colShippingCity";
            this.colShippingCompany.Caption = "Société (livraison)";
            this.colShippingCompany.FieldName = "ShippingCompany";
            this.colShippingCompany.Name = "colShippingCompany";
            this.colShippingCountryISOCode.Caption = "Code pays (livraison)";
            this.colShippingCountryISOCode.FieldName = "ShippingCountryISOCode";
            this.colShippingCountryISOCode.Name = "colShippingCountryISOCode";
            this.colShippingFirstName.Caption = "Prénom (livraison)";
            this.colShippingFirstName.FieldName = "ShippingFirstName";
            this.colShippingFirstName.Name = "colShippingFirstName";
            this.colShippingLastName.Caption = "Nom (livraison)";
            this.colShippingLastName.FieldName = "ShippingLastName";
            this.colShippingLastName.Name = "colShippingLastName";
            this.colShippingPhone.Caption = "Téléphone (livraison)";
            this.colShippingPhone.FieldName = "ShippingPhone";
            this.colShippingPhone.Name = "colShippingPhone";
            this.colShippingState.Caption = "État (livraison)";
            this.colShippingState.FieldName = "ShippingState";
            this.colShippingState.Name = "colShippingState";
            this.colShippingZipCode.Caption = "Code postal (livraison)";
            this.colShippingZipCode.FieldName = "ShippingZipCode";
            this.colShippingZipCode.Name = "colShippingZipCode";
            this.colVATNumber.Caption = "TVA intracommunautaire";
            this.colVATNumber.FieldName = "VATNumber";
            this.colVATNumber.Name = "colVATNumber";
            this.colCategory1Name.Caption = "Catégorie 1";
            this.colCategory1Name.FieldName = "Category1Name";
            this.colCategory1Name.Name = "colCategory1Name";
            this.colCategory3Name.Caption = "Catégorie 3";
            this.colCategory3Name.FieldName = "Category3Name";
            this.colCategory3Name.Name = "colCategory3Name";
            this.colCategory2Name.Caption = "Catégorie 2";
            this.colCategory2Name.FieldName = "Category2Name";
            this.colCategory2Name.Name = "colCategory2Name";
            this.colCategory4Name.Caption = "Catégorie 4";
            this.colCategory4Name.FieldName = "Category4Name";
            this.colCategory4Name.Name = "colCategory4Name";
            this.colTaxClassName.Caption = "Classe de taxe";
            this.colTaxClassName.FieldName = "TaxClassName";
            this.colTaxClassName.Name = "colTaxClassName";
            this.colTaxClassID.Caption = "ID de la classe de taxe";
            this.colTaxClassID.FieldName = "TaxClassID";
            this.colTaxClassID.Name = "colTaxClassID";
            this.colUserLanguage.Caption = "Langue";
            this.colUserLanguage.FieldName = "UserLanguage";
            this.colUserLanguage.Name = "colUserLanguage";
            this.colShippingTitle.Caption = "Civilité (livraison)";
            this.colShippingTitle.FieldName = "ShippingTitle";
            this.colShippingTitle.Name = "colShippingTitle";
            this.colShippingStateName.Caption = "Nom de l'état (livraison)";
            this.colShippingStateName.FieldName = "ShippingStateName";
            this.colShippingStateName.Name = "colShippingStateName";
            this.colShippingAddressStreet.Caption = "Rue (livraison)";
            this.colShippingAddressStreet.FieldName = "ShippingAddressStreet";
            this.colShippingAddressStreet.Name = "colShippingAddressStreet";
            this.colShippingAddressOtherInfo.Caption = "Complément d'adresse (livraison)";
            this.colShippingAddressOtherInfo.FieldName = "ShippingAddressOtherInfo";
            this.colShippingAddressOtherInfo.Name = "colShippingAddressOtherInfo";
            this.colSalesRepCode.Caption = "Commercial";
            this.colSalesRepCode.FieldName = "SalesRepCode";
            this.colSalesRepCode.Name = "colSalesRepCode";
            this.colRewardPoints.Caption = "Points de fidélité";
            this.colRewardPoints.FieldName = "RewardPoints";
            this.colRewardPoints.Name = "colRewardPoints";
            this.colRemoveFromNewsLetter.Caption = "Désabonné de la newsletter";
            this.colRemoveFromNewsLetter.FieldName = "RemoveFromNewsLetter";
            this.colRemoveFromNewsLetter.Name = "colRemoveFromNewsLetter";
            this.colFiscalCode.Caption = "Code fiscal";
            this.colFiscalCode.FieldName = "FiscalCode";
            this.colFiscalCode.Name = "colFiscalCode";
            this.colExternalID.Caption = "ID externe";
            this.colExternalID.FieldName = "ExternalID";
            this.colExternalID.Name = "colExternalID";
            this.colCustomerAccount.Caption = "Paiement sur compte client";
            this.colCustomerAccount.FieldName = "CustomerAccount";
            this.colCustomerAccount.Name = "colCustomerAccount";
            this.colCustomerFamily.Caption = "Famille de clients";
            this.colCustomerFamily.FieldName = "CustomerFamily";
            this.colCustomerFamily.Name = "colCustomerFamily";
            this.colCustomFieldBlock1.Caption = "Bloc de texte 1";
            this.colCustomFieldBlock1.FieldName = "CustomFieldBlock1";
            this.colCustomFieldBlock1.Name = "colCustomFieldBlock1";
            this.colCustomFieldDate1.Caption = "Champ date 1";
            this.colCustomFieldDate1.FieldName = "CustomFieldDate1";
            this.colCustomFieldDate1.Name = "colCustomFieldDate1";
            this.colCustomFieldFloat1.Caption = "Champ numérique 1";
            this.colCustomFieldFloat1.FieldName = "CustomFieldFloat1";
            this.colCustomFieldFloat1.Name = "colCustomFieldFloat1";
            this.colCustomFieldFloat2.Caption = "Champ numérique 2";
            this.colCustomFieldFloat2.FieldName = "CustomFieldFloat2";
            this.colCustomFieldFloat2.Name = "colCustomFieldFloat2";
            this.colCustomFieldText1.Caption = "Champ texte 1";
            this.colCustomFieldText1.FieldName = "CustomFieldText1";
            this.colCustomFieldText1.Name = "colCustomFieldText1";
            this.colCustomFieldText2.Caption = "Champ texte 2";
            this.colCustomFieldText2.FieldName = "CustomFieldText2";
            this.colCustomFieldText2.Name = "colCustomFieldText2";
            this.colCustomFieldText3.Caption = "Champ texte 3";
            this.colCustomFieldText3.FieldName = "CustomFieldText3";
            this.colCustomFieldText3.Name = "colCustomFieldText3";
            this.colCustomFieldText4.Caption = "Champ texte 4";
            this.colCustomFieldText4.FieldName = "CustomFieldText4";
            this.colCustomFieldText4.Name = "colCustomFieldText4";
            this.colDiscount.Caption = "Remise globale";
            this.colDiscount.FieldName = "Discount";
            this.colDiscount.Name = "colDiscount";
            this.colDiscountCartItems.Caption = "Remise sur les articles";
            this.colDiscountCartItems.FieldName = "DiscountCartItems";
            this.colDiscountCartItems.Name = "colDiscountCartItems";
            this.colDiscountGridCode.Caption = "Grille de remise";
            this.colDiscountGridCode.FieldName = "DiscountGridCode";
            this.colDiscountGridCode.Name = "colDiscountGridCode";
            this.colComment.Caption = "Commentaire";
            this.colComment.FieldName = "Comment";
            this.colComment.Name = "colComment";
            this.colBillingTitle.Caption = "Civilité";
            this.colBillingTitle.FieldName = "BillingTitle";
            this.colBillingTitle.Name = "colBillingTitle";
            this.colBillingTitle1.Caption = "Civilité 2";
            this.colBillingTitle1.FieldName = "BillingTitle1";
            this.colBillingTitle1.Name = "colBillingTitle1";
            this.colBillingStateName.Caption = "Nom de l'état";
            this.colBillingStateName.FieldName = "BillingStateName";
            this.colBillingStateName.Name = "colBillingStateName";
            this.colBillingAddressStreet.Caption = "Rue";
            this.colBillingAddressStreet.FieldName = "BillingAddressStreet";
            this.colBillingAddressStreet.Name = "colBillingAddressStreet";
            this.colBillingAddressOtherInfo.Caption = "Complément d'adresse";
            this.colBillingAddressOtherInfo.FieldName = "BillingAddressOtherInfo";
            this.colBillingAddressOtherInfo.Name = "colBillingAddressOtherInfo";
            this.colAppID.Caption = "ID de l'application";
            this.colAppID.FieldName = "AppID";
            this.colAppID.Name = "colAppID";
            this.colSubscribeToSMSMarketing.Caption = "Abonné aux SMS marketing";
            this.colSubscribeToSMSMarketing.FieldName = "SubscribeToSMSMarketing";
            this.colSubscribeToSMSMarketing.Name = "colSubscribeToSMSMarketing";
            // 
            // cardView1
            // 
            this.cardView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14});
            this.cardView1.GridControl = this.userDataGridView;
            this.cardView1.Name = "cardView1";
            this.gridColumn1.Caption = "E-mail";
            this.gridColumn1.FieldName = "Email";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn2.Caption = "Prénom";
            this.gridColumn2.FieldName = "FirstName";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn3.Caption = "Nom";
            this.gridColumn3.FieldName = "LastName";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn4.Caption = "Adresse";
            this.gridColumn4.FieldName = "BillingAddress";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn5.Caption = "Ville";
            this.gridColumn5.FieldName = "BillingCity";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 4;
            this.gridColumn6.Caption = "État";
            this.gridColumn6.FieldName = "BillingState";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn7.Caption = "Code postal";
            this.gridColumn7.FieldName = "BillingZipCode";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 6;
            this.gridColumn8.Caption = "Téléphone";
            this.gridColumn8.FieldName = "BillingPhone";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 7;
            this.gridColumn9.Caption = "Téléphone portable";
            this.gridColumn9.FieldName = "BillingCellPhone";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 8;
            this.gridColumn10.Caption = "Société";
            this.gridColumn10.FieldName = "Company";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 9;
            this.gridColumn11.Caption = "Créé le";
            this.gridColumn11.FieldName = "Created";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 10;
            this.gridColumn12.Caption = "Modifié le";
            this.gridColumn12.FieldName = "Modified";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 11;
            this.gridColumn13.Caption = "Envoyé le";
            this.gridColumn13.FieldName = "SentToValnetia";
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 12;
            this.gridColumn14.Caption = "ID";
            this.gridColumn14.FieldName = "ID";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 13;
            // 
            // userContextMenuStrip
            // 
            this.userContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem,
            this.visibleColumnsToolStripMenuItem});
            this.userContextMenuStrip.Name = "userContextMenuStrip";
            this.userContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.userContextMenuStrip_Opening);
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = Ox.DataPlug.Application.Resources.SR.DeleteUser;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            this.visibleColumnsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.emailToolStripMenuItem,
            this.firstNameToolStripMenuItem,
            this.lastNameToolStripMenuItem,
            this.addressToolStripMenuItem,
            this.postalCodeToolStripMenuItem,
            this.cityToolStripMenuItem,
            this.stateToolStripMenuItem,
            this.phoneToolStripMenuItem,
            this.secondaryPhoneToolStripMenuItem,
            this.faxToolStripMenuItem,
            this.companyToolStripMenuItem,
            this.createdToolStripMenuItem,
            this.modifiedToolStripMenuItem,
            this.uploadedToolStripMenuItem});
            this.visibleColumnsToolStripMenuItem.Name = "visibleColumnsToolStripMenuItem";
            this.visibleColumnsToolStripMenuItem.Text = "Colonnes visibles";
            this.emailToolStripMenuItem.CheckOnClick = true;
            this.emailToolStripMenuItem.Name = "emailToolStripMenuItem";
            this.emailToolStripMenuItem.Text = "E-mail";
            this.firstNameToolStripMenuItem.CheckOnClick = true;
            this.firstNameToolStripMenuItem.Name = "firstNameToolStripMenuItem";
            this.firstNameToolStripMenuItem.Text = "Prénom";
            this.lastNameToolStripMenuItem.CheckOnClick = true;
            this.lastNameToolStripMenuItem.Name = "lastNameToolStripMenuItem";
            this.lastNameToolStripMenuItem.Text = "Nom";
            this.addressToolStripMenuItem.CheckOnClick = true;
            this.addressToolStripMenuItem.Name = "addressToolStripMenuItem";
            this.addressToolStripMenuItem.Text = "Adresse";
            this.postalCodeToolStripMenuItem.CheckOnClick = true;
            this.postalCodeToolStripMenuItem.Name = "postalCodeToolStripMenuItem";
            this.postalCodeToolStripMenuItem.Text = "Code postal";
            this.cityToolStripMenuItem.CheckOnClick = true;
            this.cityToolStripMenuItem.Name = "cityToolStripMenuItem";
            this.cityToolStripMenuItem.Text = "Ville";
            this.stateToolStripMenuItem.CheckOnClick = true;
            this.stateToolStripMenuItem.Name = "stateToolStripMenuItem";
            this.stateToolStripMenuItem.Text = "État";
            this.phoneToolStripMenuItem.CheckOnClick = true;
            this.phoneToolStripMenuItem.Name = "phoneToolStripMenuItem";
            this.phoneToolStripMenuItem.Text = "Téléphone";
            this.secondaryPhoneToolStripMenuItem.CheckOnClick = true;
            this.secondaryPhoneToolStripMenuItem.Name = "secondaryPhoneToolStripMenuItem";
            this.secondaryPhoneToolStripMenuItem.Text = "Téléphone portable";
            this.faxToolStripMenuItem.CheckOnClick = true;
            this.faxToolStripMenuItem.Name = "faxToolStripMenuItem";
            this.faxToolStripMenuItem.Text = "Fax";
            this.companyToolStripMenuItem.CheckOnClick = true;
            this.companyToolStripMenuItem.Name = "companyToolStripMenuItem";
            this.companyToolStripMenuItem.Text = "Société";
            this.createdToolStripMenuItem.CheckOnClick = true;
            this.createdToolStripMenuItem.Name = "createdToolStripMenuItem";
            this.createdToolStripMenuItem.Text = "Créé le";
            this.modifiedToolStripMenuItem.CheckOnClick = true;
            this.modifiedToolStripMenuItem.Name = "modifiedToolStripMenuItem";
            this.modifiedToolStripMenuItem.Text = "Modifié le";
            this.uploadedToolStripMenuItem.CheckOnClick = true;
            this.uploadedToolStripMenuItem.Name = "uploadedToolStripMenuItem";
            this.uploadedToolStripMenuItem.Text = "Envoyé le";
            // 
            // userTabControl
            // 
            this.userTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userTabControl.Name = "userTabControl";
            this.userTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mainInformationTabPage,
            this.addressPage,
            this.shippingAddresstabPage,
            this.additionalTabPage,
            this.categoriesTabPage,
            this.accountingTabPage,
            this.discountRulesTabPage,
            this.customFieldsTabPage,
            this.pricePerPackagingTabPage,
            this.accessRightsTabPage});
            this.userTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.userTabControl_SelectedPageChanged);
            this.mainInformationTabPage.Name = "mainInformationTabPage";
            this.mainInformationTabPage.Text = "Général";
            this.addressPage.Name = "addressPage";
            this.addressPage.Text = "Facturation";
            this.shippingAddresstabPage.Name = "shippingAddresstabPage";
            this.shippingAddresstabPage.Text = "Livraison";
            this.additionalTabPage.Name = "additionalTabPage";
            this.additionalTabPage.Text = "Divers";
            this.categoriesTabPage.Name = "categoriesTabPage";
            this.categoriesTabPage.Text = "Catégories";
            this.accountingTabPage.Name = "accountingTabPage";
            this.accountingTabPage.Text = "Comptabilité";
            this.discountRulesTabPage.Name = "discountRulesTabPage";
            this.discountRulesTabPage.Text = "Règles de remise";
            this.customFieldsTabPage.Name = "customFieldsTabPage";
            this.customFieldsTabPage.Text = "Champs personnalisés";
            this.pricePerPackagingTabPage.Name = "pricePerPackagingTabPage";
            this.pricePerPackagingTabPage.Text = "Conditionnement";
            this.accessRightsTabPage.Name = "accessRightsTabPage";
            this.accessRightsTabPage.Text = "Droits d'accès";
            // 
            // mainInformationTabPage
            // 
            this.firstNameLabel.AutoSize = true;
            this.firstNameLabel.Location = new System.Drawing.Point(10, 13);
            this.firstNameLabel.Text = "Prénom";
            this.mainInformationTabPage.Controls.Add(this.firstNameLabel);
            this.firstNameTextBox.Location = new System.Drawing.Point(190, 10);
            this.firstNameTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.firstNameTextBox);
            this.lastNameLabel.AutoSize = true;
            this.lastNameLabel.Location = new System.Drawing.Point(10, 39);
            this.lastNameLabel.Text = "Nom";
            this.mainInformationTabPage.Controls.Add(this.lastNameLabel);
            this.lastNameTextBox.Location = new System.Drawing.Point(190, 36);
            this.lastNameTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.lastNameTextBox);
            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new System.Drawing.Point(10, 65);
            this.emailLabel.Text = "E-mail";
            this.mainInformationTabPage.Controls.Add(this.emailLabel);
            this.emailTextBox.Location = new System.Drawing.Point(190, 62);
            this.emailTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.emailTextBox);
            this.temporaryEmailLabel.AutoSize = true;
            this.temporaryEmailLabel.Location = new System.Drawing.Point(10, 91);
            this.temporaryEmailLabel.Text = "E-mail temporaire";
            this.mainInformationTabPage.Controls.Add(this.temporaryEmailLabel);
            this.companyLabel.AutoSize = true;
            this.companyLabel.Location = new System.Drawing.Point(10, 115);
            this.companyLabel.Text = "Société";
            this.mainInformationTabPage.Controls.Add(this.companyLabel);
            this.companyTextBox.Location = new System.Drawing.Point(190, 112);
            this.companyTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.companyTextBox);
            this.numberIntraCommunityVATLabel.AutoSize = true;
            this.numberIntraCommunityVATLabel.Location = new System.Drawing.Point(10, 141);
            this.numberIntraCommunityVATLabel.Text = "TVA intracommunautaire";
            this.mainInformationTabPage.Controls.Add(this.numberIntraCommunityVATLabel);
            this.numberIntraCommunityVATTextBox.Location = new System.Drawing.Point(190, 138);
            this.numberIntraCommunityVATTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.numberIntraCommunityVATTextBox);
            this.valnetiaIDLabel.AutoSize = true;
            this.valnetiaIDLabel.Location = new System.Drawing.Point(10, 167);
            this.valnetiaIDLabel.Text = "ID Valnetia";
            this.mainInformationTabPage.Controls.Add(this.valnetiaIDLabel);
            this.valnetiaIDTextBox.Location = new System.Drawing.Point(190, 164);
            this.valnetiaIDTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.valnetiaIDTextBox);
            this.externalIDLabel.AutoSize = true;
            this.externalIDLabel.Location = new System.Drawing.Point(10, 193);
            this.externalIDLabel.Text = "ID externe";
            this.mainInformationTabPage.Controls.Add(this.externalIDLabel);
            this.externalIDTextBox.Location = new System.Drawing.Point(190, 190);
            this.externalIDTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.externalIDTextBox);
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(10, 219);
            this.titleLabel.Text = "Civilité";
            this.mainInformationTabPage.Controls.Add(this.titleLabel);
            this.titleTextBox.Location = new System.Drawing.Point(190, 216);
            this.titleTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.titleTextBox);
            this.fiscalCodeLabel.AutoSize = true;
            this.fiscalCodeLabel.Location = new System.Drawing.Point(10, 245);
            this.fiscalCodeLabel.Text = "Code fiscal";
            this.mainInformationTabPage.Controls.Add(this.fiscalCodeLabel);
            this.fiscalCodeTextBox.Location = new System.Drawing.Point(190, 242);
            this.fiscalCodeTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.fiscalCodeTextBox);
            this.dateofBirthLabel.AutoSize = true;
            this.dateofBirthLabel.Location = new System.Drawing.Point(10, 271);
            this.dateofBirthLabel.Text = "Date de naissance";
            this.mainInformationTabPage.Controls.Add(this.dateofBirthLabel);
            this.BirthDateDateTimePicker.Location = new System.Drawing.Point(190, 268);
            this.BirthDateDateTimePicker.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.BirthDateDateTimePicker);
            this.oxLabel27.AutoSize = true;
            this.oxLabel27.Location = new System.Drawing.Point(10, 297);
            this.oxLabel27.Text = "Forme juridique";
            this.mainInformationTabPage.Controls.Add(this.oxLabel27);
            this.legalFormTextBox.Location = new System.Drawing.Point(190, 294);
            this.legalFormTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.legalFormTextBox);
            this.oxLabel28.AutoSize = true;
            this.oxLabel28.Location = new System.Drawing.Point(10, 323);
            this.oxLabel28.Text = "Code NAF";
            this.mainInformationTabPage.Controls.Add(this.oxLabel28);
            this.NAFCodeTextBox.Location = new System.Drawing.Point(190, 320);
            this.NAFCodeTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.NAFCodeTextBox);
            this.oxLabel29.AutoSize = true;
            this.oxLabel29.Location = new System.Drawing.Point(10, 349);
            this.oxLabel29.Text = "Source";
            this.mainInformationTabPage.Controls.Add(this.oxLabel29);
            this.sourceTextBox.Location = new System.Drawing.Point(190, 346);
            this.sourceTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.sourceTextBox);
            this.oxLabel26.AutoSize = true;
            this.oxLabel26.Location = new System.Drawing.Point(10, 375);
            this.oxLabel26.Text = "Classe de taxe";
            this.mainInformationTabPage.Controls.Add(this.oxLabel26);
            this.userGroupTextBox.Location = new System.Drawing.Point(190, 372);
            this.userGroupTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.userGroupTextBox);
            this.lastUpdatePerformedbyLabel.AutoSize = true;
            this.lastUpdatePerformedbyLabel.Location = new System.Drawing.Point(10, 401);
            this.lastUpdatePerformedbyLabel.Text = "Dernière mise à jour par";
            this.mainInformationTabPage.Controls.Add(this.lastUpdatePerformedbyLabel);
            this.lastUpdatePerformedbyTextBox.Location = new System.Drawing.Point(190, 398);
            this.lastUpdatePerformedbyTextBox.Size = new System.Drawing.Size(260, 20);
            this.mainInformationTabPage.Controls.Add(this.lastUpdatePerformedbyTextBox);
            this.userTypologyLabel.AutoSize = true;
            this.userTypologyLabel.Location = new System.Drawing.Point(10, 427);
            this.userTypologyLabel.Text = "";
            this.mainInformationTabPage.Controls.Add(this.userTypologyLabel);
            this.customerAccountCheckBox.AutoSize = true;
            this.customerAccountCheckBox.Text = "Paiement sur compte client";
            this.customerAccountCheckBox.Location = new System.Drawing.Point(10, 448);
            this.mainInformationTabPage.Controls.Add(this.customerAccountCheckBox);
            this.mainInformationTabPage.AutoScroll = true;
            // 
            // addressPage
            // 
            this.addressLabel.AutoSize = true;
            this.addressLabel.Location = new System.Drawing.Point(10, 13);
            this.addressLabel.Text = "Présentation de l'adresse";
            this.addressPage.Controls.Add(this.addressLabel);
            this.billingAddressBlockRadioButton.AutoSize = true;
            this.billingAddressBlockRadioButton.Text = "En un bloc";
            this.billingAddressBlockRadioButton.Location = new System.Drawing.Point(10, 34);
            this.addressPage.Controls.Add(this.billingAddressBlockRadioButton);
            this.billingAddressLinesRadioButton.AutoSize = true;
            this.billingAddressLinesRadioButton.Text = "En lignes";
            this.billingAddressLinesRadioButton.Location = new System.Drawing.Point(10, 58);
            this.addressPage.Controls.Add(this.billingAddressLinesRadioButton);
            this.billingAddressFormattedRadioButton.AutoSize = true;
            this.billingAddressFormattedRadioButton.Text = "Rue et complément";
            this.billingAddressFormattedRadioButton.Location = new System.Drawing.Point(10, 82);
            this.addressPage.Controls.Add(this.billingAddressFormattedRadioButton);
            this.billingAddressTextBox.Multiline = true;
            this.billingAddressTextBox.Location = new System.Drawing.Point(190, 106);
            this.billingAddressTextBox.Size = new System.Drawing.Size(260, 60);
            this.addressPage.Controls.Add(this.billingAddressTextBox);
            this.billingAddressL1Label.AutoSize = true;
            this.billingAddressL1Label.Location = new System.Drawing.Point(10, 175);
            this.billingAddressL1Label.Text = "Rue";
            this.addressPage.Controls.Add(this.billingAddressL1Label);
            this.billingAddressL1TextBox.Location = new System.Drawing.Point(190, 172);
            this.billingAddressL1TextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.billingAddressL1TextBox);
            this.billingAddressL2Label.AutoSize = true;
            this.billingAddressL2Label.Location = new System.Drawing.Point(10, 201);
            this.billingAddressL2Label.Text = "Complément d'adresse";
            this.addressPage.Controls.Add(this.billingAddressL2Label);
            this.billingAddressL2TextBox.Location = new System.Drawing.Point(190, 198);
            this.billingAddressL2TextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.billingAddressL2TextBox);
            this.billingAddressLine1Label.AutoSize = true;
            this.billingAddressLine1Label.Location = new System.Drawing.Point(10, 227);
            this.billingAddressLine1Label.Text = "Adresse ligne 1";
            this.addressPage.Controls.Add(this.billingAddressLine1Label);
            this.billingAddressLine1TextBox.Location = new System.Drawing.Point(190, 224);
            this.billingAddressLine1TextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.billingAddressLine1TextBox);
            this.billingAddressLine2Label.AutoSize = true;
            this.billingAddressLine2Label.Location = new System.Drawing.Point(10, 253);
            this.billingAddressLine2Label.Text = "Adresse ligne 2";
            this.addressPage.Controls.Add(this.billingAddressLine2Label);
            this.billingAddressLine2TextBox.Location = new System.Drawing.Point(190, 250);
            this.billingAddressLine2TextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.billingAddressLine2TextBox);
            this.billingAddressLine3Label.AutoSize = true;
            this.billingAddressLine3Label.Location = new System.Drawing.Point(10, 279);
            this.billingAddressLine3Label.Text = "Adresse ligne 3";
            this.addressPage.Controls.Add(this.billingAddressLine3Label);
            this.billingAddressLine3TextBox.Location = new System.Drawing.Point(190, 276);
            this.billingAddressLine3TextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.billingAddressLine3TextBox);
            this.billingAddressLine4Label.AutoSize = true;
            this.billingAddressLine4Label.Location = new System.Drawing.Point(10, 305);
            this.billingAddressLine4Label.Text = "Adresse ligne 4";
            this.addressPage.Controls.Add(this.billingAddressLine4Label);
            this.billingAddressLine4TextBox.Location = new System.Drawing.Point(190, 302);
            this.billingAddressLine4TextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.billingAddressLine4TextBox);
            this.postalCodeLabel.AutoSize = true;
            this.postalCodeLabel.Location = new System.Drawing.Point(10, 331);
            this.postalCodeLabel.Text = "Code postal";
            this.addressPage.Controls.Add(this.postalCodeLabel);
            this.postalCodeTextBox.Location = new System.Drawing.Point(190, 328);
            this.postalCodeTextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.postalCodeTextBox);
            this.cityLabel.AutoSize = true;
            this.cityLabel.Location = new System.Drawing.Point(10, 357);
            this.cityLabel.Text = "Ville";
            this.addressPage.Controls.Add(this.cityLabel);
            this.cityTextBox.Location = new System.Drawing.Point(190, 354);
            this.cityTextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.cityTextBox);
            this.stateLabel.AutoSize = true;
            this.stateLabel.Location = new System.Drawing.Point(10, 383);
            this.stateLabel.Text = "État";
            this.addressPage.Controls.Add(this.stateLabel);
            this.stateTextBox.Location = new System.Drawing.Point(190, 380);
            this.stateTextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.stateTextBox);
            this.countryLabel.AutoSize = true;
            this.countryLabel.Location = new System.Drawing.Point(10, 409);
            this.countryLabel.Text = "Code pays";
            this.addressPage.Controls.Add(this.countryLabel);
            this.countryISOCodeTextBox.Location = new System.Drawing.Point(190, 406);
            this.countryISOCodeTextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.countryISOCodeTextBox);
            this.phoneLabel.AutoSize = true;
            this.phoneLabel.Location = new System.Drawing.Point(10, 435);
            this.phoneLabel.Text = "Téléphone";
            this.addressPage.Controls.Add(this.phoneLabel);
            this.phoneTextBox.Location = new System.Drawing.Point(190, 432);
            this.phoneTextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.phoneTextBox);
            this.secondaryPhoneLabel.AutoSize = true;
            this.secondaryPhoneLabel.Location = new System.Drawing.Point(10, 461);
            this.secondaryPhoneLabel.Text = "Téléphone portable";
            this.addressPage.Controls.Add(this.secondaryPhoneLabel);
            this.secondaryPhoneLabelTextBox.Location = new System.Drawing.Point(190, 458);
            this.secondaryPhoneLabelTextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.secondaryPhoneLabelTextBox);
            this.faxLabel.AutoSize = true;
            this.faxLabel.Location = new System.Drawing.Point(10, 487);
            this.faxLabel.Text = "Fax";
            this.addressPage.Controls.Add(this.faxLabel);
            this.faxTextBox.Location = new System.Drawing.Point(190, 484);
            this.faxTextBox.Size = new System.Drawing.Size(260, 20);
            this.addressPage.Controls.Add(this.faxTextBox);
            this.addressPage.AutoScroll = true;
            // 
            // additionalTabPage
            // 
            this.languageLabel.AutoSize = true;
            this.languageLabel.Location = new System.Drawing.Point(10, 13);
            this.languageLabel.Text = "Langue";
            this.additionalTabPage.Controls.Add(this.languageLabel);
            this.languageTextBox.Location = new System.Drawing.Point(190, 10);
            this.languageTextBox.Size = new System.Drawing.Size(260, 20);
            this.additionalTabPage.Controls.Add(this.languageTextBox);
            this.oxLabel16.AutoSize = true;
            this.oxLabel16.Location = new System.Drawing.Point(10, 39);
            this.oxLabel16.Text = "Commercial";
            this.additionalTabPage.Controls.Add(this.oxLabel16);
            this.salesRepTextBox.Location = new System.Drawing.Point(190, 36);
            this.salesRepTextBox.Size = new System.Drawing.Size(260, 20);
            this.additionalTabPage.Controls.Add(this.salesRepTextBox);
            this.discountGridCodeLabel.AutoSize = true;
            this.discountGridCodeLabel.Location = new System.Drawing.Point(10, 65);
            this.discountGridCodeLabel.Text = "Grille de remise";
            this.additionalTabPage.Controls.Add(this.discountGridCodeLabel);
            this.discountGridCodeTextBox.Location = new System.Drawing.Point(190, 62);
            this.discountGridCodeTextBox.Size = new System.Drawing.Size(260, 20);
            this.additionalTabPage.Controls.Add(this.discountGridCodeTextBox);
            this.discountLabel.AutoSize = true;
            this.discountLabel.Location = new System.Drawing.Point(10, 91);
            this.discountLabel.Text = "Remise globale";
            this.additionalTabPage.Controls.Add(this.discountLabel);
            this.globalDiscountCalcEdit.Location = new System.Drawing.Point(190, 88);
            this.globalDiscountCalcEdit.Size = new System.Drawing.Size(260, 20);
            this.additionalTabPage.Controls.Add(this.globalDiscountCalcEdit);
            this.globalDiscountPourcentageLabel.AutoSize = true;
            this.globalDiscountPourcentageLabel.Location = new System.Drawing.Point(10, 117);
            this.globalDiscountPourcentageLabel.Text = "(en pourcentage)";
            this.additionalTabPage.Controls.Add(this.globalDiscountPourcentageLabel);
            this.itemsDiscountLabel.AutoSize = true;
            this.itemsDiscountLabel.Location = new System.Drawing.Point(10, 141);
            this.itemsDiscountLabel.Text = "Remise sur les articles";
            this.additionalTabPage.Controls.Add(this.itemsDiscountLabel);
            this.itemsDiscountCalcEdit.Location = new System.Drawing.Point(190, 138);
            this.itemsDiscountCalcEdit.Size = new System.Drawing.Size(260, 20);
            this.additionalTabPage.Controls.Add(this.itemsDiscountCalcEdit);
            this.itemsDiscountPourcentageLabel.AutoSize = true;
            this.itemsDiscountPourcentageLabel.Location = new System.Drawing.Point(10, 167);
            this.itemsDiscountPourcentageLabel.Text = "(en pourcentage)";
            this.additionalTabPage.Controls.Add(this.itemsDiscountPourcentageLabel);
            this.priceToUseLabel.AutoSize = true;
            this.priceToUseLabel.Location = new System.Drawing.Point(10, 191);
            this.priceToUseLabel.Text = "Niveau de prix";
            this.additionalTabPage.Controls.Add(this.priceToUseLabel);
            this.priceToUseCalcEdit.Location = new System.Drawing.Point(190, 188);
            this.priceToUseCalcEdit.Size = new System.Drawing.Size(260, 20);
            this.additionalTabPage.Controls.Add(this.priceToUseCalcEdit);
            this.oxLabel17.AutoSize = true;
            this.oxLabel17.Location = new System.Drawing.Point(10, 217);
            this.oxLabel17.Text = "Points de fidélité";
            this.additionalTabPage.Controls.Add(this.oxLabel17);
            this.rewardPointsCalcEdit.Location = new System.Drawing.Point(190, 214);
            this.rewardPointsCalcEdit.Size = new System.Drawing.Size(260, 20);
            this.additionalTabPage.Controls.Add(this.rewardPointsCalcEdit);
            this.oxLabel19.AutoSize = true;
            this.oxLabel19.Location = new System.Drawing.Point(10, 243);
            this.oxLabel19.Text = "Commentaires";
            this.additionalTabPage.Controls.Add(this.oxLabel19);
            this.commentsTextBox.Multiline = true;
            this.commentsTextBox.Location = new System.Drawing.Point(190, 240);
            this.commentsTextBox.Size = new System.Drawing.Size(260, 60);
            this.additionalTabPage.Controls.Add(this.commentsTextBox);
            this.newsletterRemoveCheckBox.AutoSize = true;
            this.newsletterRemoveCheckBox.Text = "Abonné à la newsletter";
            this.newsletterRemoveCheckBox.Location = new System.Drawing.Point(10, 306);
            this.additionalTabPage.Controls.Add(this.newsletterRemoveCheckBox);
            this.subscribedToSMSMarketingCheckBox.AutoSize = true;
            this.subscribedToSMSMarketingCheckBox.Text = "Abonné aux SMS marketing";
            this.subscribedToSMSMarketingCheckBox.Location = new System.Drawing.Point(10, 330);
            this.additionalTabPage.Controls.Add(this.subscribedToSMSMarketingCheckBox);
            this.additionalTabPage.AutoScroll = true;
            // 
            // categoriesTabPage
            // 
            this.category1Label.AutoSize = true;
            this.category1Label.Location = new System.Drawing.Point(10, 13);
            this.category1Label.Text = "Catégorie 1";
            this.categoriesTabPage.Controls.Add(this.category1Label);
            this.category1TextBox.Location = new System.Drawing.Point(190, 10);
            this.category1TextBox.Size = new System.Drawing.Size(260, 20);
            this.categoriesTabPage.Controls.Add(this.category1TextBox);
            this.oxLabel14.AutoSize = true;
            this.oxLabel14.Location = new System.Drawing.Point(10, 39);
            this.oxLabel14.Text = "Catégorie 2";
            this.categoriesTabPage.Controls.Add(this.oxLabel14);
            this.category2TextBox.Location = new System.Drawing.Point(190, 36);
            this.category2TextBox.Size = new System.Drawing.Size(260, 20);
            this.categoriesTabPage.Controls.Add(this.category2TextBox);
            this.categoty3Label.AutoSize = true;
            this.categoty3Label.Location = new System.Drawing.Point(10, 65);
            this.categoty3Label.Text = "Catégorie 3";
            this.categoriesTabPage.Controls.Add(this.categoty3Label);
            this.category3TextBox.Location = new System.Drawing.Point(190, 62);
            this.category3TextBox.Size = new System.Drawing.Size(260, 20);
            this.categoriesTabPage.Controls.Add(this.category3TextBox);
            this.oxLabel15.AutoSize = true;
            this.oxLabel15.Location = new System.Drawing.Point(10, 91);
            this.oxLabel15.Text = "Catégorie 4";
            this.categoriesTabPage.Controls.Add(this.oxLabel15);
            this.category4TextBox.Location = new System.Drawing.Point(190, 88);
            this.category4TextBox.Size = new System.Drawing.Size(260, 20);
            this.categoriesTabPage.Controls.Add(this.category4TextBox);
            this.categoriesTabPage.AutoScroll = true;
            // 
            // accountingTabPage
            // 
            this.oxLabel18.AutoSize = true;
            this.oxLabel18.Location = new System.Drawing.Point(10, 13);
            this.oxLabel18.Text = "N° de compte";
            this.accountingTabPage.Controls.Add(this.oxLabel18);
            this.accountNoTextBox.Location = new System.Drawing.Point(190, 10);
            this.accountNoTextBox.Size = new System.Drawing.Size(260, 20);
            this.accountingTabPage.Controls.Add(this.accountNoTextBox);
            this.accountingTabPage.AutoScroll = true;
            this.billingAddressBlockRadioButton.CheckedChanged += new System.EventHandler(this.addressBlockRadioButton_CheckedChanged);
            this.billingAddressLinesRadioButton.CheckedChanged += new System.EventHandler(this.addressLinesRadioButton_CheckedChanged);
            this.billingAddressFormattedRadioButton.CheckedChanged += new System.EventHandler(this.addressFormattedRadioButton_CheckedChanged);
            this.accountNoTextBox.Leave += new System.EventHandler(this.accountNoTextBox_Leave);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.AutoScroll = true;
            this.splitContainer2.Panel2.Controls.Add(this.userShippingAddressesdataGridView);
            this.splitContainer2.SplitterDistance = 470;
            this.shippingAddresstabPage.Controls.Add(this.splitContainer2);
            // 
            // splitContainer2.Panel1
            // 
            this.oxLabel25.AutoSize = true;
            this.oxLabel25.Location = new System.Drawing.Point(10, 13);
            this.oxLabel25.Text = "Civilité";
            this.splitContainer2.Panel1.Controls.Add(this.oxLabel25);
            this.shippingTitleTextBox.Location = new System.Drawing.Point(190, 10);
            this.shippingTitleTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingTitleTextBox);
            this.oxLabel24.AutoSize = true;
            this.oxLabel24.Location = new System.Drawing.Point(10, 39);
            this.oxLabel24.Text = "Prénom";
            this.splitContainer2.Panel1.Controls.Add(this.oxLabel24);
            this.shippingFirstNameTextBox.Location = new System.Drawing.Point(190, 36);
            this.shippingFirstNameTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingFirstNameTextBox);
            this.oxLabel21.AutoSize = true;
            this.oxLabel21.Location = new System.Drawing.Point(10, 65);
            this.oxLabel21.Text = "Nom";
            this.splitContainer2.Panel1.Controls.Add(this.oxLabel21);
            this.shippingLastNameTextBox.Location = new System.Drawing.Point(190, 62);
            this.shippingLastNameTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingLastNameTextBox);
            this.oxLabel23.AutoSize = true;
            this.oxLabel23.Location = new System.Drawing.Point(10, 91);
            this.oxLabel23.Text = "Société";
            this.splitContainer2.Panel1.Controls.Add(this.oxLabel23);
            this.shippingCompanyTextBox.Location = new System.Drawing.Point(190, 88);
            this.shippingCompanyTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingCompanyTextBox);
            this.shippingAddressLabel.AutoSize = true;
            this.shippingAddressLabel.Location = new System.Drawing.Point(10, 117);
            this.shippingAddressLabel.Text = "Présentation de l'adresse";
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressLabel);
            this.shippingAddressBlockRadioButton.AutoSize = true;
            this.shippingAddressBlockRadioButton.Text = "En un bloc";
            this.shippingAddressBlockRadioButton.Location = new System.Drawing.Point(10, 138);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressBlockRadioButton);
            this.shippingAddressLinesRadioButton.AutoSize = true;
            this.shippingAddressLinesRadioButton.Text = "En lignes";
            this.shippingAddressLinesRadioButton.Location = new System.Drawing.Point(10, 162);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressLinesRadioButton);
            this.shippingAddressFormattedRadioButton.AutoSize = true;
            this.shippingAddressFormattedRadioButton.Text = "Rue et complément";
            this.shippingAddressFormattedRadioButton.Location = new System.Drawing.Point(10, 186);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressFormattedRadioButton);
            this.shippingAddressTextBox.Multiline = true;
            this.shippingAddressTextBox.Location = new System.Drawing.Point(190, 210);
            this.shippingAddressTextBox.Size = new System.Drawing.Size(260, 60);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressTextBox);
            this.shippingAddressL1Label.AutoSize = true;
            this.shippingAddressL1Label.Location = new System.Drawing.Point(10, 279);
            this.shippingAddressL1Label.Text = "Rue";
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressL1Label);
            this.shippingAddressL1TextBox.Location = new System.Drawing.Point(190, 276);
            this.shippingAddressL1TextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressL1TextBox);
            this.shippingAddressL2Label.AutoSize = true;
            this.shippingAddressL2Label.Location = new System.Drawing.Point(10, 305);
            this.shippingAddressL2Label.Text = "Complément d'adresse";
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressL2Label);
            this.shippingAddressL2TextBox.Location = new System.Drawing.Point(190, 302);
            this.shippingAddressL2TextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressL2TextBox);
            this.shippingAddressLine1Label.AutoSize = true;
            this.shippingAddressLine1Label.Location = new System.Drawing.Point(10, 331);
            this.shippingAddressLine1Label.Text = "Adresse ligne 1";
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressLine1Label);
            this.shippingAddressLine1TextBox.Location = new System.Drawing.Point(190, 328);
            this.shippingAddressLine1TextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressLine1TextBox);
            this.shippingAddressLine2Label.AutoSize = true;
            this.shippingAddressLine2Label.Location = new System.Drawing.Point(10, 357);
            this.shippingAddressLine2Label.Text = "Adresse ligne 2";
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressLine2Label);
            this.shippingAddressLine2TextBox.Location = new System.Drawing.Point(190, 354);
            this.shippingAddressLine2TextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingAddressLine2TextBox);
            this.shippingPostalCodeLabel.AutoSize = true;
            this.shippingPostalCodeLabel.Location = new System.Drawing.Point(10, 383);
            this.shippingPostalCodeLabel.Text = "Code postal";
            this.splitContainer2.Panel1.Controls.Add(this.shippingPostalCodeLabel);
            this.shippingPostalCodeTextBox.Location = new System.Drawing.Point(190, 380);
            this.shippingPostalCodeTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingPostalCodeTextBox);
            this.shippingCityLabel.AutoSize = true;
            this.shippingCityLabel.Location = new System.Drawing.Point(10, 409);
            this.shippingCityLabel.Text = "Ville";
            this.splitContainer2.Panel1.Controls.Add(this.shippingCityLabel);
            this.shippingCityTextBox.Location = new System.Drawing.Point(190, 406);
            this.shippingCityTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingCityTextBox);
            this.shippingStateLabel.AutoSize = true;
            this.shippingStateLabel.Location = new System.Drawing.Point(10, 435);
            this.shippingStateLabel.Text = "État";
            this.splitContainer2.Panel1.Controls.Add(this.shippingStateLabel);
            this.shippingStateTextBox.Location = new System.Drawing.Point(190, 432);
            this.shippingStateTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingStateTextBox);
            this.shippingCountryLabel.AutoSize = true;
            this.shippingCountryLabel.Location = new System.Drawing.Point(10, 461);
            this.shippingCountryLabel.Text = "Code pays";
            this.splitContainer2.Panel1.Controls.Add(this.shippingCountryLabel);
            this.shippingCountryTextBox.Location = new System.Drawing.Point(190, 458);
            this.shippingCountryTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingCountryTextBox);
            this.shippingPhoneLabel.AutoSize = true;
            this.shippingPhoneLabel.Location = new System.Drawing.Point(10, 487);
            this.shippingPhoneLabel.Text = "Téléphone";
            this.splitContainer2.Panel1.Controls.Add(this.shippingPhoneLabel);
            this.shippingPhoneTextBox.Location = new System.Drawing.Point(190, 484);
            this.shippingPhoneTextBox.Size = new System.Drawing.Size(260, 20);
            this.splitContainer2.Panel1.Controls.Add(this.shippingPhoneTextBox);
            this.oxLabel20.AutoSize = true;
            this.oxLabel20.Location = new System.Drawing.Point(10, 513);
            this.oxLabel20.Text = "";
            this.splitContainer2.Panel1.Controls.Add(this.oxLabel20);
            this.oxLabel22.AutoSize = true;
            this.oxLabel22.Location = new System.Drawing.Point(10, 537);
            this.oxLabel22.Text = "";
            this.splitContainer2.Panel1.Controls.Add(this.oxLabel22);
            this.shippingAddressBlockRadioButton.CheckedChanged += new System.EventHandler(this.shippingAddressBlockRadioButton_CheckedChanged);
            this.shippingAddressLinesRadioButton.CheckedChanged += new System.EventHandler(this.shippingAddressLinesRadioButton_CheckedChanged);
            this.shippingAddressFormattedRadioButton.CheckedChanged += new System.EventHandler(this.shippingAddressFormattedRadioButton_CheckedChanged);
            // 
            // userShippingAddressesdataGridView
            // 
            this.userShippingAddressesdataGridView.AllowUserToAddRows = false;
            this.userShippingAddressesdataGridView.AllowUserToDeleteRows = false;
            this.userShippingAddressesdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AddrLabel,
            this.AddressStreet,
            this.AddressBuilding,
            this.Address,
            this.City,
            this.State,
            this.ZipCode,
            this.CountryISOCode,
            this.Phone,
            this.Company,
            this.FirstName,
            this.LastName,
            this.AddressFloor,
            this.AddressOtherInfo,
            this.AddressL1,
            this.AddressL2,
            this.AddressL3,
            this.AddressL4});
            this.userShippingAddressesdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userShippingAddressesdataGridView.Name = "userShippingAddressesdataGridView";
            this.userShippingAddressesdataGridView.ReadOnly = true;
            this.AddrLabel.DataPropertyName = "AddrLabel";
            this.AddrLabel.HeaderText = "Libellé";
            this.AddrLabel.Name = "AddrLabel";
            this.AddressStreet.DataPropertyName = "AddressStreet";
            this.AddressStreet.HeaderText = "Rue";
            this.AddressStreet.Name = "AddressStreet";
            this.AddressBuilding.DataPropertyName = "AddressBuilding";
            this.AddressBuilding.HeaderText = "Bâtiment";
            this.AddressBuilding.Name = "AddressBuilding";
            this.Address.DataPropertyName = "Address";
            this.Address.HeaderText = "Adresse";
            this.Address.Name = "Address";
            this.City.DataPropertyName = "City";
            this.City.HeaderText = "Ville";
            this.City.Name = "City";
            this.State.DataPropertyName = "State";
            this.State.HeaderText = "État";
            this.State.Name = "State";
            this.ZipCode.DataPropertyName = "ZipCode";
            this.ZipCode.HeaderText = "Code postal";
            this.ZipCode.Name = "ZipCode";
            this.CountryISOCode.DataPropertyName = "CountryISOCode";
            this.CountryISOCode.HeaderText = "Code pays";
            this.CountryISOCode.Name = "CountryISOCode";
            this.Phone.DataPropertyName = "Phone";
            this.Phone.HeaderText = "Téléphone";
            this.Phone.Name = "Phone";
            this.Company.DataPropertyName = "Company";
            this.Company.HeaderText = "Société";
            this.Company.Name = "Company";
            this.FirstName.DataPropertyName = "FirstName";
            this.FirstName.HeaderText = "Prénom";
            this.FirstName.Name = "FirstName";
            this.LastName.DataPropertyName = "LastName";
            this.LastName.HeaderText = "Nom";
            this.LastName.Name = "LastName";
            this.AddressFloor.DataPropertyName = "AddressFloor";
            this.AddressFloor.HeaderText = "Étage";
            this.AddressFloor.Name = "AddressFloor";
            this.AddressOtherInfo.DataPropertyName = "AddressOtherInfo";
            this.AddressOtherInfo.HeaderText = "Complément d'adresse";
            this.AddressOtherInfo.Width = 140;
            this.AddressOtherInfo.Name = "AddressOtherInfo";
            this.AddressL1.DataPropertyName = "AddressL1";
            this.AddressL1.HeaderText = "Adresse ligne 1";
            this.AddressL1.Name = "AddressL1";
            this.AddressL2.DataPropertyName = "AddressL2";
            this.AddressL2.HeaderText = "Adresse ligne 2";
            this.AddressL2.Name = "AddressL2";
            this.AddressL3.DataPropertyName = "AddressL3";
            this.AddressL3.HeaderText = "Adresse ligne 3";
            this.AddressL3.Name = "AddressL3";
            this.AddressL4.DataPropertyName = "AddressL4";
            this.AddressL4.HeaderText = "Adresse ligne 4";
            this.AddressL4.Name = "AddressL4";
            // 
            // discountRulesDataGridView
            // 
            this.discountRulesDataGridView.AllowUserToAddRows = false;
            this.discountRulesDataGridView.AllowUserToDeleteRows = false;
            this.discountRulesDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Active,
            this.ItemSKU,
            this.ProductCategory,
            this.OriginalDiscount,
            this.DateBegin,
            this.DateEnd,
            this.DiscountType,
            this.DiscountValue,
            this.GridDiscountType,
            this.DGridLowerStep0,
            this.DGridDiscountLS0,
            this.DGridLowerStep1,
            this.DGridDiscountLS1,
            this.DGridLowerStep2,
            this.DGridDiscountLS2,
            this.DGridLowerStep3,
            this.DGridDiscountLS3,
            this.DGridLowerStep4,
            this.DGridDiscountLS4,
            this.DGridLowerStep5,
            this.DGridDiscountLS5,
            this.DGridLowerStep6,
            this.DGridDiscountLS6,
            this.DGridLowerStep7,
            this.DGridDiscountLS7,
            this.DGridLowerStep8,
            this.DGridDiscountLS8,
            this.DGridLowerStep9,
            this.DGridDiscountLS9,
            this.DiscountCoupon,
            this.StopProcessingDiscount,
            this.ShowStrikePrice,
            this.NameDiscount,
            this.Error});
            this.discountRulesDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.discountRulesDataGridView.Name = "discountRulesDataGridView";
            this.discountRulesDataGridView.ReadOnly = true;
            this.Active.DataPropertyName = "Active";
            this.Active.HeaderText = "Active";
            this.Active.Name = "Active";
            this.ItemSKU.DataPropertyName = "ItemSKU";
            this.ItemSKU.HeaderText = "Référence";
            this.ItemSKU.Name = "ItemSKU";
            this.ProductCategory.DataPropertyName = "ProductCategory";
            this.ProductCategory.HeaderText = "Catégorie";
            this.ProductCategory.Name = "ProductCategory";
            this.OriginalDiscount.DataPropertyName = "OriginalDiscount";
            this.OriginalDiscount.HeaderText = "Remise d'origine";
            this.OriginalDiscount.Name = "OriginalDiscount";
            this.DateBegin.DataPropertyName = "DateBegin";
            this.DateBegin.HeaderText = "Date de début";
            this.DateBegin.Name = "DateBegin";
            this.DateEnd.DataPropertyName = "DateEnd";
            this.DateEnd.HeaderText = "Date de fin";
            this.DateEnd.Name = "DateEnd";
            this.DiscountType.DataPropertyName = "DiscountTypeString";
            this.DiscountType.HeaderText = "Type de remise";
            this.DiscountType.Name = "DiscountType";
            this.DiscountValue.DataPropertyName = "DiscountValue";
            this.DiscountValue.HeaderText = "Valeur de la remise";
            this.DiscountValue.Width = 120;
            this.DiscountValue.Name = "DiscountValue";
            this.GridDiscountType.DataPropertyName = "GridDiscountTypeString";
            this.GridDiscountType.HeaderText = "Type de grille";
            this.GridDiscountType.Name = "GridDiscountType";
            this.DGridLowerStep0.DataPropertyName = "DGridLowerStep0";
            this.DGridLowerStep0.HeaderText = "Seuil 1";
            this.DGridLowerStep0.Name = "DGridLowerStep0";
            this.DGridDiscountLS0.DataPropertyName = "DGridDiscountLS0";
            this.DGridDiscountLS0.HeaderText = "Remise 1";
            this.DGridDiscountLS0.Name = "DGridDiscountLS0";
            this.DGridLowerStep1.DataPropertyName = "DGridLowerStep1";
            this.DGridLowerStep1.HeaderText = "Seuil 2";
            this.DGridLowerStep1.Name = "DGridLowerStep1";
            this.DGridDiscountLS1.DataPropertyName = "DGridDiscountLS1";
            this.DGridDiscountLS1.HeaderText = "Remise 2";
            this.DGridDiscountLS1.Name = "DGridDiscountLS1";
            this.DGridLowerStep2.DataPropertyName = "DGridLowerStep2";
            this.DGridLowerStep2.HeaderText = "Seuil 3";
            this.DGridLowerStep2.Name = "DGridLowerStep2";
            this.DGridDiscountLS2.DataPropertyName = "DGridDiscountLS2";
            this.DGridDiscountLS2.HeaderText = "Remise 3";
            this.DGridDiscountLS2.Name = "DGridDiscountLS2";
            this.DGridLowerStep3.DataPropertyName = "DGridLowerStep3";
            this.DGridLowerStep3.HeaderText = "Seuil 4";
            this.DGridLowerStep3.Name = "DGridLowerStep3";
            this.DGridDiscountLS3.DataPropertyName = "DGridDiscountLS3";
            this.DGridDiscountLS3.HeaderText = "Remise 4";
            this.DGridDiscountLS3.Name = "DGridDiscountLS3";
            this.DGridLowerStep4.DataPropertyName = "DGridLowerStep4";
            this.DGridLowerStep4.HeaderText = "Seuil 5";
            this.DGridLowerStep4.Name = "DGridLowerStep4";
            this.DGridDiscountLS4.DataPropertyName = "DGridDiscountLS4";
            this.DGridDiscountLS4.HeaderText = "Remise 5";
            this.DGridDiscountLS4.Name = "DGridDiscountLS4";
            this.DGridLowerStep5.DataPropertyName = "DGridLowerStep5";
            this.DGridLowerStep5.HeaderText = "Seuil 6";
            this.DGridLowerStep5.Name = "DGridLowerStep5";
            this.DGridDiscountLS5.DataPropertyName = "DGridDiscountLS5";
            this.DGridDiscountLS5.HeaderText = "Remise 6";
            this.DGridDiscountLS5.Name = "DGridDiscountLS5";
            this.DGridLowerStep6.DataPropertyName = "DGridLowerStep6";
            this.DGridLowerStep6.HeaderText = "Seuil 7";
            this.DGridLowerStep6.Name = "DGridLowerStep6";
            this.DGridDiscountLS6.DataPropertyName = "DGridDiscountLS6";
            this.DGridDiscountLS6.HeaderText = "Remise 7";
            this.DGridDiscountLS6.Name = "DGridDiscountLS6";
            this.DGridLowerStep7.DataPropertyName = "DGridLowerStep7";
            this.DGridLowerStep7.HeaderText = "Seuil 8";
            this.DGridLowerStep7.Name = "DGridLowerStep7";
            this.DGridDiscountLS7.DataPropertyName = "DGridDiscountLS7";
            this.DGridDiscountLS7.HeaderText = "Remise 8";
            this.DGridDiscountLS7.Name = "DGridDiscountLS7";
            this.DGridLowerStep8.DataPropertyName = "DGridLowerStep8";
            this.DGridLowerStep8.HeaderText = "Seuil 9";
            this.DGridLowerStep8.Name = "DGridLowerStep8";
            this.DGridDiscountLS8.DataPropertyName = "DGridDiscountLS8";
            this.DGridDiscountLS8.HeaderText = "Remise 9";
            this.DGridDiscountLS8.Name = "DGridDiscountLS8";
            this.DGridLowerStep9.DataPropertyName = "DGridLowerStep9";
            this.DGridLowerStep9.HeaderText = "Seuil 10";
            this.DGridLowerStep9.Name = "DGridLowerStep9";
            this.DGridDiscountLS9.DataPropertyName = "DGridDiscountLS9";
            this.DGridDiscountLS9.HeaderText = "Remise 10";
            this.DGridDiscountLS9.Name = "DGridDiscountLS9";
            this.DiscountCoupon.DataPropertyName = "DiscountCoupon";
            this.DiscountCoupon.HeaderText = "Code promo";
            this.DiscountCoupon.Name = "DiscountCoupon";
            this.StopProcessingDiscount.DataPropertyName = "StopProcessingDiscount";
            this.StopProcessingDiscount.HeaderText = "Arrêter les remises suivantes";
            this.StopProcessingDiscount.Width = 170;
            this.StopProcessingDiscount.Name = "StopProcessingDiscount";
            this.ShowStrikePrice.DataPropertyName = "ShowStrikePrice";
            this.ShowStrikePrice.HeaderText = "Afficher le prix barré";
            this.ShowStrikePrice.Width = 135;
            this.ShowStrikePrice.Name = "ShowStrikePrice";
            this.NameDiscount.DataPropertyName = "Name";
            this.NameDiscount.HeaderText = "Nom";
            this.NameDiscount.Name = "NameDiscount";
            this.Error.DataPropertyName = "Error";
            this.Error.HeaderText = "Erreur";
            this.Error.Name = "Error";
            this.discountRulesTabPage.Controls.Add(this.discountRulesDataGridView);
            // 
            // userProductPackagingGridView
            // 
            this.userProductPackagingGridView.AllowUserToAddRows = false;
            this.userProductPackagingGridView.AllowUserToDeleteRows = false;
            this.userProductPackagingGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemSKUDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn,
            this.disableDiscountDataGridViewCheckBoxColumn});
            this.userProductPackagingGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.userProductPackagingGridView.Name = "userProductPackagingGridView";
            this.userProductPackagingGridView.ReadOnly = true;
            this.itemSKUDataGridViewTextBoxColumn.DataPropertyName = "ItemSKU";
            this.itemSKUDataGridViewTextBoxColumn.HeaderText = "Code";
            this.itemSKUDataGridViewTextBoxColumn.Name = "itemSKUDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Nom";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Quantité";
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "Price";
            this.priceDataGridViewTextBoxColumn.HeaderText = "Prix HT";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.disableDiscountDataGridViewCheckBoxColumn.DataPropertyName = "DisableDiscount";
            this.disableDiscountDataGridViewCheckBoxColumn.HeaderText = "Remises désactivées";
            this.disableDiscountDataGridViewCheckBoxColumn.Name = "disableDiscountDataGridViewCheckBoxColumn";
            this.pricePerPackagingTabPage.Controls.Add(this.userProductPackagingGridView);
            this.productPackagingBindingSource.DataMember = "ProductPackaging";
            this.productPackagingBindingSource.DataSource = this.productPakagingDataSet;
            this.productPakagingDataSetBindingSource.DataSource = this.productPakagingDataSet;
            this.productPakagingDataSet.DataSetName = "ProductPakagingDataSet";
            this.productPackagingTableAdapter.ClearBeforeFill = true;
            this.groupControl2.Location = new System.Drawing.Point(10, 10);
            this.groupControl2.Size = new System.Drawing.Size(480, 134);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Text = "Champs texte";
            this.customFieldsTabPage.Controls.Add(this.groupControl2);
            this.customTextField1TextBox.Location = new System.Drawing.Point(10, 24);
            this.customTextField1TextBox.Size = new System.Drawing.Size(440, 20);
            this.customTextField1TextBox.Name = "customTextField1TextBox";
            this.groupControl2.Controls.Add(this.customTextField1TextBox);
            this.customTextField2TextBox.Location = new System.Drawing.Point(10, 50);
            this.customTextField2TextBox.Size = new System.Drawing.Size(440, 20);
            this.customTextField2TextBox.Name = "customTextField2TextBox";
            this.groupControl2.Controls.Add(this.customTextField2TextBox);
            this.customTextField3TextBox.Location = new System.Drawing.Point(10, 76);
            this.customTextField3TextBox.Size = new System.Drawing.Size(440, 20);
            this.customTextField3TextBox.Name = "customTextField3TextBox";
            this.groupControl2.Controls.Add(this.customTextField3TextBox);
            this.customTextField4TextBox.Location = new System.Drawing.Point(10, 102);
            this.customTextField4TextBox.Size = new System.Drawing.Size(440, 20);
            this.customTextField4TextBox.Name = "customTextField4TextBox";
            this.groupControl2.Controls.Add(this.customTextField4TextBox);
            this.groupControl1.Location = new System.Drawing.Point(10, 152);
            this.groupControl1.Size = new System.Drawing.Size(480, 82);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Text = "Champs numériques";
            this.customFieldsTabPage.Controls.Add(this.groupControl1);
            this.customNumericField1TextBox.Location = new System.Drawing.Point(10, 24);
            this.customNumericField1TextBox.Size = new System.Drawing.Size(440, 20);
            this.customNumericField1TextBox.Name = "customNumericField1TextBox";
            this.groupControl1.Controls.Add(this.customNumericField1TextBox);
            this.customNumericField2TextBox.Location = new System.Drawing.Point(10, 50);
            this.customNumericField2TextBox.Size = new System.Drawing.Size(440, 20);
            this.customNumericField2TextBox.Name = "customNumericField2TextBox";
            this.groupControl1.Controls.Add(this.customNumericField2TextBox);
            this.groupControl3.Location = new System.Drawing.Point(10, 242);
            this.groupControl3.Size = new System.Drawing.Size(480, 56);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Text = "Champs date";
            this.customFieldsTabPage.Controls.Add(this.groupControl3);
            this.customDateField1TextBox.Location = new System.Drawing.Point(10, 24);
            this.customDateField1TextBox.Size = new System.Drawing.Size(440, 20);
            this.customDateField1TextBox.Name = "customDateField1TextBox";
            this.groupControl3.Controls.Add(this.customDateField1TextBox);
            this.groupControl4.Location = new System.Drawing.Point(10, 306);
            this.groupControl4.Size = new System.Drawing.Size(480, 96);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Text = "Bloc de texte";
            this.customFieldsTabPage.Controls.Add(this.groupControl4);
            this.customTextBlockField1TextBox.Multiline = true;
            this.customTextBlockField1TextBox.Location = new System.Drawing.Point(10, 24);
            this.customTextBlockField1TextBox.Size = new System.Drawing.Size(440, 60);
            this.customTextBlockField1TextBox.Name = "customTextBlockField1TextBox";
            this.groupControl4.Controls.Add(this.customTextBlockField1TextBox);
            this.customFieldsTabPage.AutoScroll = true;
            this.accessRightpanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.accessRightpanel.Name = "accessRightpanel";
            this.accessRightsTabPage.Controls.Add(this.accessRightpanel);
            this.oxTextBox2.Name = "oxTextBox2";
            this.oxLabel3.Name = "oxLabel3";
            this.oxTextBox12.Name = "oxTextBox12";
            this.oxTextBox5.Name = "oxTextBox5";
            this.oxLabel4.Name = "oxLabel4";
            this.oxLabel2.Name = "oxLabel2";
            this.oxLabel12.Name = "oxLabel12";
            this.oxTextBox4.Name = "oxTextBox4";
            this.oxTextBox13.Name = "oxTextBox13";
            this.oxLabel1.Name = "oxLabel1";
            this.oxTextBox14.Name = "oxTextBox14";
            this.oxTextBox3.Name = "oxTextBox3";
            this.oxLabel13.Name = "oxLabel13";
            this.oxTextBox6.Name = "oxTextBox6";
            this.oxLabel5.Name = "oxLabel5";
            this.oxTextBox10.Name = "oxTextBox10";
            this.oxLabel9.Name = "oxLabel9";
            this.oxLabel8.Name = "oxLabel8";
            this.oxTextBox9.Name = "oxTextBox9";
            this.oxTextBox7.Name = "oxTextBox7";
            this.oxLabel10.Name = "oxLabel10";
            this.oxLabel11.Name = "oxLabel11";
            this.oxLabel6.Name = "oxLabel6";
            this.oxLabel7.Name = "oxLabel7";
            this.oxTextBox8.Name = "oxTextBox8";
            this.oxTextBox11.Name = "oxTextBox11";
            this.BirthDateDateTimePicker.Name = "BirthDateDateTimePicker";
            this.fiscalCodeTextBox.Name = "fiscalCodeTextBox";
            this.titleTextBox.Name = "titleTextBox";
            this.externalIDTextBox.Name = "externalIDTextBox";
            this.valnetiaIDTextBox.Name = "valnetiaIDTextBox";
            this.numberIntraCommunityVATTextBox.Name = "numberIntraCommunityVATTextBox";
            this.companyTextBox.Name = "companyTextBox";
            this.emailTextBox.Name = "emailTextBox";
            this.lastNameTextBox.Name = "lastNameTextBox";
            this.firstNameTextBox.Name = "firstNameTextBox";
            this.customerAccountCheckBox.Name = "customerAccountCheckBox";
            this.dateofBirthLabel.Name = "dateofBirthLabel";
            this.fiscalCodeLabel.Name = "fiscalCodeLabel";
            this.titleLabel.Name = "titleLabel";
            this.externalIDLabel.Name = "externalIDLabel";
            this.valnetiaIDLabel.Name = "valnetiaIDLabel";
            this.numberIntraCommunityVATLabel.Name = "numberIntraCommunityVATLabel";
            this.companyLabel.Name = "companyLabel";
            this.emailLabel.Name = "emailLabel";
            this.lastNameLabel.Name = "lastNameLabel";
            this.firstNameLabel.Name = "firstNameLabel";
            this.billingAddressL2TextBox.Name = "billingAddressL2TextBox";
            this.billingAddressLine4TextBox.Name = "billingAddressLine4TextBox";
            this.billingAddressLine3TextBox.Name = "billingAddressLine3TextBox";
            this.billingAddressLine2TextBox.Name = "billingAddressLine2TextBox";
            this.billingAddressLine1TextBox.Name = "billingAddressLine1TextBox";
            this.stateTextBox.Name = "stateTextBox";
            this.faxTextBox.Name = "faxTextBox";
            this.countryISOCodeTextBox.Name = "countryISOCodeTextBox";
            this.secondaryPhoneLabelTextBox.Name = "secondaryPhoneLabelTextBox";
            this.postalCodeTextBox.Name = "postalCodeTextBox";
            this.phoneTextBox.Name = "phoneTextBox";
            this.cityTextBox.Name = "cityTextBox";
            this.billingAddressTextBox.Name = "billingAddressTextBox";
            this.billingAddressL2Label.Name = "billingAddressL2Label";
            this.billingAddressFormattedRadioButton.Name = "billingAddressFormattedRadioButton";
            this.billingAddressLinesRadioButton.Name = "billingAddressLinesRadioButton";
            this.billingAddressLine4Label.Name = "billingAddressLine4Label";
            this.billingAddressLine3Label.Name = "billingAddressLine3Label";
            this.billingAddressLine2Label.Name = "billingAddressLine2Label";
            this.billingAddressLine1Label.Name = "billingAddressLine1Label";
            this.billingAddressBlockRadioButton.Name = "billingAddressBlockRadioButton";
            this.stateLabel.Name = "stateLabel";
            this.countryLabel.Name = "countryLabel";
            this.faxLabel.Name = "faxLabel";
            this.postalCodeLabel.Name = "postalCodeLabel";
            this.secondaryPhoneLabel.Name = "secondaryPhoneLabel";
            this.cityLabel.Name = "cityLabel";
            this.phoneLabel.Name = "phoneLabel";
            this.addressLabel.Name = "addressLabel";
            this.oxLabel22.Name = "oxLabel22";
            this.shippingAddressL2TextBox.Name = "shippingAddressL2TextBox";
            this.shippingAddressL1TextBox.Name = "shippingAddressL1TextBox";
            this.shippingAddressLine2TextBox.Name = "shippingAddressLine2TextBox";
            this.shippingAddressLine1TextBox.Name = "shippingAddressLine1TextBox";
            this.shippingAddressL2Label.Name = "shippingAddressL2Label";
            this.shippingAddressL1Label.Name = "shippingAddressL1Label";
            this.shippingAddressLine2Label.Name = "shippingAddressLine2Label";
            this.shippingAddressLine1Label.Name = "shippingAddressLine1Label";
            this.itemsDiscountPourcentageLabel.Name = "itemsDiscountPourcentageLabel";
            this.itemsDiscountLabel.Name = "itemsDiscountLabel";
            this.subscribedToSMSMarketingCheckBox.Name = "subscribedToSMSMarketingCheckBox";
            this.oxLabel19.Name = "oxLabel19";
            this.commentsTextBox.Name = "commentsTextBox";
            this.discountGridCodeTextBox.Name = "discountGridCodeTextBox";
            this.salesRepTextBox.Name = "salesRepTextBox";
            this.languageTextBox.Name = "languageTextBox";
            this.oxLabel17.Name = "oxLabel17";
            this.discountGridCodeLabel.Name = "discountGridCodeLabel";
            this.priceToUseLabel.Name = "priceToUseLabel";
            this.globalDiscountPourcentageLabel.Name = "globalDiscountPourcentageLabel";
            this.discountLabel.Name = "discountLabel";
            this.oxLabel16.Name = "oxLabel16";
            this.languageLabel.Name = "languageLabel";
            this.newsletterRemoveCheckBox.Name = "newsletterRemoveCheckBox";
            this.category4TextBox.Name = "category4TextBox";
            this.category3TextBox.Name = "category3TextBox";
            this.category2TextBox.Name = "category2TextBox";
            this.category1TextBox.Name = "category1TextBox";
            this.oxLabel15.Name = "oxLabel15";
            this.categoty3Label.Name = "categoty3Label";
            this.oxLabel14.Name = "oxLabel14";
            this.category1Label.Name = "category1Label";
            this.accountNoTextBox.Name = "accountNoTextBox";
            this.oxLabel18.Name = "oxLabel18";
            this.oxLabel25.Name = "oxLabel25";
            this.shippingTitleTextBox.Name = "shippingTitleTextBox";
            this.shippingCompanyTextBox.Name = "shippingCompanyTextBox";
            this.shippingLastNameTextBox.Name = "shippingLastNameTextBox";
            this.shippingFirstNameTextBox.Name = "shippingFirstNameTextBox";
            this.shippingPhoneTextBox.Name = "shippingPhoneTextBox";
            this.shippingStateTextBox.Name = "shippingStateTextBox";
            this.shippingCountryTextBox.Name = "shippingCountryTextBox";
            this.shippingCityTextBox.Name = "shippingCityTextBox";
            this.shippingPostalCodeTextBox.Name = "shippingPostalCodeTextBox";
            this.oxLabel24.Name = "oxLabel24";
            this.oxLabel21.Name = "oxLabel21";
            this.oxLabel23.Name = "oxLabel23";
            this.oxLabel20.Name = "oxLabel20";
            this.shippingStateLabel.Name = "shippingStateLabel";
            this.shippingPhoneLabel.Name = "shippingPhoneLabel";
            this.shippingCountryLabel.Name = "shippingCountryLabel";
            this.shippingCityLabel.Name = "shippingCityLabel";
            this.shippingPostalCodeLabel.Name = "shippingPostalCodeLabel";
            this.shippingAddressTextBox.Name = "shippingAddressTextBox";
            this.shippingAddressFormattedRadioButton.Name = "shippingAddressFormattedRadioButton";
            this.shippingAddressLinesRadioButton.Name = "shippingAddressLinesRadioButton";
            this.shippingAddressBlockRadioButton.Name = "shippingAddressBlockRadioButton";
            this.shippingAddressLabel.Name = "shippingAddressLabel";
            this.filterTransfertUsersCheckBox.Name = "filterTransfertUsersCheckBox";
            this.lblFamilyName.Name = "lblFamilyName";
            this.customerFamilyTextbox.Name = "customerFamilyTextbox";
            this.customTextField1TextBox.Name = "customTextField1TextBox";
            this.customTextField2TextBox.Name = "customTextField2TextBox";
            this.customTextField3TextBox.Name = "customTextField3TextBox";
            this.customTextField4TextBox.Name = "customTextField4TextBox";
            this.customNumericField1TextBox.Name = "customNumericField1TextBox";
            this.customNumericField2TextBox.Name = "customNumericField2TextBox";
            this.customDateField1TextBox.Name = "customDateField1TextBox";
            this.customTextBlockField1TextBox.Name = "customTextBlockField1TextBox";
            this.userGroupTextBox.Name = "userGroupTextBox";
            this.oxLabel26.Name = "oxLabel26";
            this.temporaryEmailLabel.Name = "temporaryEmailLabel";
            this.billingAddressL1TextBox.Name = "billingAddressL1TextBox";
            this.billingAddressL1Label.Name = "billingAddressL1Label";
            this.pageLabel.Name = "pageLabel";
            this.pagesComboBox.Name = "pagesComboBox";
            this.NAFCodeTextBox.Name = "NAFCodeTextBox";
            this.legalFormTextBox.Name = "legalFormTextBox";
            this.oxLabel27.Name = "oxLabel27";
            this.oxLabel28.Name = "oxLabel28";
            this.userTypologyLabel.Name = "userTypologyLabel";
            this.priceToUseCalcEdit.Name = "priceToUseCalcEdit";
            this.rewardPointsCalcEdit.Name = "rewardPointsCalcEdit";
            this.itemsDiscountCalcEdit.Name = "itemsDiscountCalcEdit";
            this.globalDiscountCalcEdit.Name = "globalDiscountCalcEdit";
            this.sourceTextBox.Name = "sourceTextBox";
            this.oxLabel29.Name = "oxLabel29";
            this.lastUpdatePerformedbyTextBox.Name = "lastUpdatePerformedbyTextBox";
            this.lastUpdatePerformedbyLabel.Name = "lastUpdatePerformedbyLabel";
            // 
            // CustomerUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CustomerUserControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.UserUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.usersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userTabControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountRulesDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userShippingAddressesdataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userProductPackagingGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPackagingBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPakagingDataSetBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productPakagingDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cardView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
