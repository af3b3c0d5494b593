namespace Ox.DataPlug.Application.UI.UC
{
    partial class QuotationUserControl
    {
        #region Component Designer generated code

        /// <summary>
        /// The quotation list shares the order list's layout and texts (OrderUserControl's
        /// resources): grid of quotations above, detail tabs below.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.colPaymentFeesTaxExc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentFeesTaxInc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentFeesTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentFeesVATAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExportDocumentID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFiscalCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFollowUp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddrLabel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingUserAddressID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSourceOrderID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSourceTypeID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyISOCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldNumeric1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldNumeric2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomFieldText4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingStateName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Ox.DataPlug.Application.UserControls.OrderUserControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.searchLabel = new System.Windows.Forms.GroupBox();
            this.searchTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.flpAdditionnalFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.filterExportOrdersCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.orderDataGridView = new DevExpress.XtraGrid.GridControl();
            this.ordersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderDataSet = new Ox.DataPlug.Application.DataSet.OrderDataSet();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colValnetiaID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEMail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetAmountDue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExportDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUserID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddressBuilding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddressFloor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddressOtherInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingAddressStreet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCellPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCountryISOCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingCountryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBillingZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCartCoupon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCompanyVATNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCurrencyCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEcoTaxAmountTaxIncl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEcotaxIncluded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colExportID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGlobalDiscountAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGlobalDiscountRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInternalNote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colInvoiceID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLanguage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogisticsServiceProviderAccess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLogisticsServiceProviderInstructions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentStatusCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPaymentStatusLastModified = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPMProcessorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgressStateID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRemoteIPAddr = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSalesRepCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentToValnetia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressFloor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressBuilding = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressL1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressL2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressL3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressL4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressOtherInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingAddressStreet = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCompany = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCountryISOCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingCountryName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingFirstName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingLastName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingMethodName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingParam1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingParam2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingPriceTaxExcl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingPriceTaxIncl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingProcessorCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingVATAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShippingZipCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotalGrossLines = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShppingVATAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSpecialInstructions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotalNetLines = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSubTotalVAT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotalWeight1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVatIncluded = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemDateEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.pageLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.pagesComboBox = new DordeVel.UI.CommonControls.OxComboBox();
            this.quotationDetailTabPage = new DevExpress.XtraTab.XtraTabControl();
            this.totalTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.totalWeightCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.oxLabel12 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingVATRateCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.shippingVATAmountCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.totalTaxCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.discountAmountCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.discountRateCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.amountTaxesVATExcCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.amountTaxesVATIncCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.amountTaxesVATAmountCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.subTotalCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.subtotalDiscountedCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.shippingPriceVATExcludedCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.shippingPriceVATIncludedCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.totalCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.shippingTaxDetailsButton = new DordeVel.UI.CommonControls.OxButton();
            this.amountTaxesVATAmountLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.amountTaxesVATIncLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.amountTaxesVATExcLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.currencyTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel20 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingTaxRateLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel8 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel7 = new DordeVel.UI.CommonControls.OxLabel();
            this.miroVanGridView1 = new DordeVel.UI.CommonControls.MiroVanGridView();
            this.TaxRateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxRateDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vATAmountDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valnetiaIDDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentToValnetiaDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ordersTaxDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderTaxDetailDataSet = new Ox.DataPlug.Application.DataSet.OrderTaxDetailDataSet();
            this.oxLabel10 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel9 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingPriceLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.subtotalDiscountedLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel6 = new DordeVel.UI.CommonControls.OxLabel();
            this.discountLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.subtotalLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.detailTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.taxDetailButton = new DordeVel.UI.CommonControls.OxButton();
            this.packDetailButton = new DordeVel.UI.CommonControls.OxButton();
            this.orderDetailDataGridView = new DevExpress.XtraGrid.GridControl();
            this.ordersDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderDetailDataSet = new Ox.DataPlug.Application.DataSet.OrderDetailDataSet();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemOxID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemSKU = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemSKUOriginal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuantity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackagingQty = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPackagingName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrossPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGrossAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetPrice = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxRate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNetAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVATAmount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEcotaxValueTaxIncl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute1Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute1Value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute2Name = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttribute2Value = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttributeTextName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttributeTextValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDiscountCoupon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCreated1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModified1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentToValnetia1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFree = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPdtOptID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOptionValue3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLinkedTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaLineID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTaxFormula = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAmountTaxList = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemDeliveryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainInformationAddressPage = new DevExpress.XtraTab.XtraTabPage();
            this.customerCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel31 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingMethodTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel14 = new DordeVel.UI.CommonControls.OxLabel();
            this.NAFCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.legalFormTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel27 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel28 = new DordeVel.UI.CommonControls.OxLabel();
            this.userTypologyLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.salesRepresentativeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel21 = new DordeVel.UI.CommonControls.OxLabel();
            this.fiscalCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.fiscalCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.exportDocumentIDTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.titleTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.TitleLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.cartCouponTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel13 = new DordeVel.UI.CommonControls.OxLabel();
            this.exportDocumentIDLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.numberIntraCommunityVATTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.companyTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.emailTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.lastNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.firstNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.numberIntraCommunityVATLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.companyLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.emailLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.lastNameLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.firstNameLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.billingAddressTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.billingAddressL2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressL2Label = new DordeVel.UI.CommonControls.OxLabel();
            this.billingAddressL1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.billingAddressFlootLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.billingCountryNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel5 = new DordeVel.UI.CommonControls.OxLabel();
            this.stateTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.faxTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.countryISOCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.secondaryPhoneLabelTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.postalCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.phoneTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.cityTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.stateLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.countryLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.faxLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.postalCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.secondaryPhoneLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.cityLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.phoneLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddressPage = new DevExpress.XtraTab.XtraTabPage();
            this.shippingTitleTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingTitleLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddressL2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingAddressL2Label = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingAddressL1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel18 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingCountryNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel4 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingCompanyTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel3 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingLastNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingFirstNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel1 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel2 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingStateTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingStateLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingPhoneTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingCountryTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingPostalCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingCityTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.shippingPhoneLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingCountryLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingPostalCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingCityLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.instructionsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.oxGroupBox1 = new DordeVel.UI.CommonControls.OxGroupBox();
            this.shippingInfoTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.instructionsGroupBox = new DordeVel.UI.CommonControls.OxGroupBox();
            this.instructionsTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.orderProgressStateLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderProgressStateLogDataSet = new Ox.DataPlug.Application.DataSet.OrderProgressStateLogDataSet();
            this.CustomFieldsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.customDateField1TxtBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.customNumericField1TxtBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customNumericField2TxtBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.customTextField1TxtBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customTextField2TxtBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customTextField3TxtBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.customTextField4TxtBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.miscTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.orderSourceIDLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.customerAccountLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderSourceLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderAvancedTaxLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderViaWSLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.iDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountsIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valnetiaIDDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentToValnetiaDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemOxIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemSKUDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemSKUOriginalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PackagingQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PackagingName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grossPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grossAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vATAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ecotaxValueTaxInclDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attribute1NameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attribute1ValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attribute2NameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attribute2ValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attributeTextNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.attributeTextValueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.discountCouponDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Free = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.valnetiaIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountsIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eMailDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.userIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingCompanyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingAddressL1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingAddressL2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingAddressL3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingAddressL4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingCityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingZipCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingCountryISOCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingCountryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingFaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingFirstNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingLastNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingPhoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billingCellPhoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingFirstNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingLastNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingCompanyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingAddressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingAddressL1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingAddressL2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingAddressL3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingAddressL4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingCityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingStateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingZipCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingCountryISOCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingPhoneDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingCountryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingInfoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingMethodNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logisticsServiceProviderAccessDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logisticsServiceProviderInstructionsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pMProcessorCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.specialInstructionsDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingTaxRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salesRepCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.languageDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remoteIPAddrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentStatusCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentStatusLastModifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingVATAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.vatIncludedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ecotaxIncludedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.companyVATNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subTotalGrossLinesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subTotalNetLinesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.globalDiscountRateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.globalDiscountAmountDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subTotalVATDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingPriceTaxExclDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippingPriceTaxInclDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ecoTaxAmountTaxInclDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.netAmountDueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalWeightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cartCouponDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progressStateIDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modifiedDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sentToValnetiaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ExportDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemSKUDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.category1NameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityInStockDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityReorderDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ordersTableAdapter = new Ox.DataPlug.Application.DataSet.OrderDataSetTableAdapters.OrdersTableAdapter();
            this.ordersTaxDetailTableAdapter = new Ox.DataPlug.Application.DataSet.OrderTaxDetailDataSetTableAdapters.OrdersTaxDetailTableAdapter();
            this.orderProgressStateLogTableAdapter = new Ox.DataPlug.Application.DataSet.OrderProgressStateLogDataSetTableAdapters.OrderProgressStateLogTableAdapter();
            this.ordersDetailTableAdapter = new Ox.DataPlug.Application.DataSet.OrderDetailDataSetTableAdapters.OrdersDetailTableAdapter();
            this.ordersDetailTableAdapterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.searchLabel.SuspendLayout();
            this.flpAdditionnalFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quotationDetailTabPage)).BeginInit();
            this.quotationDetailTabPage.SuspendLayout();
            this.totalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalWeightCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingVATRateCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingVATAmountCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalTaxCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountAmountCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountRateCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATExcCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATIncCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATAmountCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTotalCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subtotalDiscountedCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingPriceVATExcludedCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingPriceVATIncludedCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.miroVanGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersTaxDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTaxDetailDataSet)).BeginInit();
            this.detailTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.mainInformationAddressPage.SuspendLayout();
            this.billingAddressTabPage.SuspendLayout();
            this.shippingAddressPage.SuspendLayout();
            this.instructionsTabPage.SuspendLayout();
            this.oxGroupBox1.SuspendLayout();
            this.instructionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogDataSet)).BeginInit();
            this.CustomFieldsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.miscTabPage.SuspendLayout();
            this.orderContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ordersDetailTableAdapterBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.quotationDetailTabPage);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.searchLabel);
            this.splitContainer2.Panel1.Controls.Add(this.flpAdditionnalFilter);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            // 
            // searchLabel
            // 
            resources.ApplyResources(this.searchLabel, "searchLabel");
            this.searchLabel.Controls.Add(this.searchTextBox);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.TabStop = false;
            // 
            // searchTextBox
            // 
            this.searchTextBox.BackColor = System.Drawing.SystemColors.ControlLight;
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.searchTextBox, "searchTextBox");
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // 
            // flpAdditionnalFilter
            // 
            resources.ApplyResources(this.flpAdditionnalFilter, "flpAdditionnalFilter");
            this.flpAdditionnalFilter.Controls.Add(this.filterExportOrdersCheckBox);
            this.flpAdditionnalFilter.Name = "flpAdditionnalFilter";
            // 
            // filterExportOrdersCheckBox
            // 
            resources.ApplyResources(this.filterExportOrdersCheckBox, "filterExportOrdersCheckBox");
            this.filterExportOrdersCheckBox.Text = Ox.DataPlug.Application.Resources.SR.QuotationsToExport;
            this.filterExportOrdersCheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.filterExportOrdersCheckBox.Name = "filterExportOrdersCheckBox";
            this.filterExportOrdersCheckBox.UseVisualStyleBackColor = false;
            this.filterExportOrdersCheckBox.CheckedChanged += new System.EventHandler(this.filterExportOrdersCheckBox_CheckedChanged);
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.orderDataGridView);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.pageLabel);
            this.splitContainer4.Panel2.Controls.Add(this.pagesComboBox);
            // 
            // orderDataGridView
            // 
            this.orderDataGridView.DataSource = this.ordersBindingSource;
            resources.ApplyResources(this.orderDataGridView, "orderDataGridView");
            this.orderDataGridView.MainView = this.gridView1;
            this.orderDataGridView.Name = "orderDataGridView";
            this.orderDataGridView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemDateEdit1});
            this.orderDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // ordersBindingSource
            // 
            this.ordersBindingSource.DataMember = "Orders";
            this.ordersBindingSource.DataSource = this.orderDataSet;
            // 
            // orderDataSet
            // 
            this.orderDataSet.DataSetName = "OrderDataSet";
            this.orderDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colValnetiaID,
            this.colOrderDate,
            this.colEMail,
            this.colBillingCompany,
            this.colBillingFirstName,
            this.colBillingLastName,
            this.colNetAmountDue,
            this.colExportDate,
            this.colUserID,
            this.colID,
            this.colAccountsID,
            this.colBillingAddress,
            this.colBillingAddressBuilding,
            this.colBillingAddressFloor,
            this.colBillingAddressOtherInfo,
            this.colBillingAddressStreet,
            this.colBillingCellPhone,
            this.colBillingCity,
            this.colBillingCountryISOCode,
            this.colBillingCountryName,
            this.colBillingFax,
            this.colBillingPhone,
            this.colBillingState,
            this.colBillingZipCode,
            this.colCartCoupon,
            this.colCompanyVATNumber,
            this.colCreated,
            this.colCurrencyCode,
            this.colEcoTaxAmountTaxIncl,
            this.colEcotaxIncluded,
            this.colExportID,
            this.colGlobalDiscountAmount,
            this.colGlobalDiscountRate,
            this.colInternalNote,
            this.colInvoiceDate,
            this.colInvoiceFileName,
            this.colInvoiceID,
            this.colLanguage,
            this.colModified,
            this.colLogisticsServiceProviderAccess,
            this.colLogisticsServiceProviderInstructions,
            this.colPaymentName,
            this.colPaymentStatusCode,
            this.colPaymentStatusLastModified,
            this.colPMProcessorCode,
            this.colProgressStateID,
            this.colRemoteIPAddr,
            this.colSalesRepCode,
            this.colSentToValnetia,
            this.colShippingAddressFloor,
            this.colShippingAddress,
            this.colShippingAddressBuilding,
            this.colShippingAddressL1,
            this.colShippingAddressL2,
            this.colShippingAddressL3,
            this.colShippingAddressL4,
            this.colShippingAddressOtherInfo,
            this.colShippingAddressStreet,
            this.colShippingCity,
            this.colShippingCompany,
            this.colShippingCountryISOCode,
            this.colShippingCountryName,
            this.colShippingFirstName,
            this.colShippingLastName,
            this.colShippingID,
            this.colShippingInfo,
            this.colShippingMethodName,
            this.colShippingParam1,
            this.colShippingParam2,
            this.colShippingPhone,
            this.colShippingPriceTaxExcl,
            this.colShippingPriceTaxIncl,
            this.colShippingProcessorCode,
            this.colShippingState,
            this.colShippingTaxRate,
            this.colShippingVATAmount,
            this.colShippingZipCode,
            this.colSubTotalGrossLines,
            this.colShppingVATAmount,
            this.colSpecialInstructions,
            this.colSubTotalNetLines,
            this.colSubTotalVAT,
            this.colTotalWeight,
            this.colTotalWeight1,
            this.colVatIncluded});
            this.gridView1.GridControl = this.orderDataGridView;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsBehavior.ReadOnly = true;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowRowSizing = true;
            this.gridView1.OptionsDetail.EnableMasterViewMode = false;
            this.gridView1.OptionsLayout.StoreAllOptions = true;
            this.gridView1.OptionsLayout.StoreAppearance = true;
            this.gridView1.OptionsMenu.EnableColumnMenu = false;
            this.gridView1.OptionsMenu.EnableFooterMenu = false;
            this.gridView1.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView1.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView1.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridView1_PopupMenuShowing);
            this.gridView1.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView1_SelectionChanged);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            // 
            // colValnetiaID
            // 
            resources.ApplyResources(this.colValnetiaID, "colValnetiaID");
            this.colValnetiaID.FieldName = "ValnetiaID";
            this.colValnetiaID.Name = "colValnetiaID";
            // 
            // colOrderDate
            // 
            resources.ApplyResources(this.colOrderDate, "colOrderDate");
            this.colOrderDate.DisplayFormat.FormatString = "g";
            this.colOrderDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrderDate.FieldName = "OrderDate";
            this.colOrderDate.Name = "colOrderDate";
            // 
            // colEMail
            // 
            resources.ApplyResources(this.colEMail, "colEMail");
            this.colEMail.FieldName = "EMail";
            this.colEMail.Name = "colEMail";
            // 
            // colBillingCompany
            // 
            resources.ApplyResources(this.colBillingCompany, "colBillingCompany");
            this.colBillingCompany.FieldName = "BillingCompany";
            this.colBillingCompany.Name = "colBillingCompany";
            
            
            
        

            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            resources.ApplyResources(this.colBillingFirstName, "colBillingFirstName");
            this.colBillingFirstName.FieldName = "BillingFirstName";
            this.colBillingFirstName.Name = "colBillingFirstName";
            // 
            // colBillingLastName
            // 
            resources.ApplyResources(this.colBillingLastName, "colBillingLastName");
            this.colBillingLastName.FieldName = "BillingLastName";
            this.colBillingLastName.Name = "colBillingLastName";
            // 
            // colNetAmountDue
            // 
            resources.ApplyResources(this.colNetAmountDue, "colNetAmountDue");
            this.colNetAmountDue.FieldName = "NetAmountDue";
            this.colNetAmountDue.Name = "colNetAmountDue";
            // 
            // colExportDate
            // 
            resources.ApplyResources(this.colExportDate, "colExportDate");
            this.colExportDate.DisplayFormat.FormatString = "g";
            this.colExportDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colExportDate.FieldName = "ExportDate";
            this.colExportDate.Name = "colExportDate";
            // 
            // colUserID
            // 
            this.colUserID.FieldName = "UserID";
            this.colUserID.Name = "colUserID";
            // 
            // colID
            // 
            this.colID.FieldName = "ID";
            this.colID.Name = "colID";
            this.colID.OptionsColumn.ReadOnly = true;
            // 
            // colAccountsID
            // 
            this.colAccountsID.FieldName = "AccountsID";
            this.colAccountsID.Name = "colAccountsID";
            // 
            // colBillingAddress
            // 
            this.colBillingAddress.FieldName = "BillingAddress";
            this.colBillingAddress.Name = "colBillingAddress";
            // 
            // colBillingAddressBuilding
            // 
            this.colBillingAddressBuilding.FieldName = "BillingAddressBuilding";
            this.colBillingAddressBuilding.Name = "colBillingAddressBuilding";
            // 
            // colBillingAddressFloor
            // 
            this.colBillingAddressFloor.FieldName = "BillingAddressFloor";
            this.colBillingAddressFloor.Name = "colBillingAddressFloor";
            // 
            // colBillingAddressOtherInfo
            // 
            this.colBillingAddressOtherInfo.FieldName = "BillingAddressOtherInfo";
            this.colBillingAddressOtherInfo.Name = "colBillingAddressOtherInfo";
            // 
            // colBillingAddressStreet
            // 
            this.colBillingAddressStreet.FieldName = "BillingAddressStreet";
            this.colBillingAddressStreet.Name = "colBillingAddressStreet";
            // 
            // colBillingCellPhone
            // 
            this.colBillingCellPhone.FieldName = "BillingCellPhone";
            this.colBillingCellPhone.Name = "colBillingCellPhone";
            // 
            // colBillingCity
            // 
            this.colBillingCity.FieldName = "BillingCity";
            this.colBillingCity.Name = "colBillingCity";
            // 
            // colBillingCountryISOCode
            // 
            this.colBillingCountryISOCode.FieldName = "BillingCountryISOCode";
            this.colBillingCountryISOCode.Name = "colBillingCountryISOCode";
            // 
            // colBillingCountryName
            // 
            this.colBillingCountryName.FieldName = "BillingCountryName";
            this.colBillingCountryName.Name = "colBillingCountryName";
            // 
            // colBillingFax
            // 
            this.colBillingFax.FieldName = "BillingFax";
            this.colBillingFax.Name = "colBillingFax";
            // 
            // colBillingPhone
            // 
            this.colBillingPhone.FieldName = "BillingPhone";
            this.colBillingPhone.Name = "colBillingPhone";
            // 
            // colBillingState
            // 
            this.colBillingState.FieldName = "BillingState";
            this.colBillingState.Name = "colBillingState";
            // 
            // colBillingZipCode
            // 
            this.colBillingZipCode.FieldName = "BillingZipCode";
            this.colBillingZipCode.Name = "colBillingZipCode";
            // 
            // colCartCoupon
            // 
            this.colCartCoupon.FieldName = "CartCoupon";
            this.colCartCoupon.Name = "colCartCoupon";
            // 
            // colCompanyVATNumber
            // 
            this.colCompanyVATNumber.FieldName = "CompanyVATNumber";
            this.colCompanyVATNumber.Name = "colCompanyVATNumber";
            // 
            // colCreated
            // 
            this.colCreated.FieldName = "Created";
            this.colCreated.Name = "colCreated";
            // 
            // colCurrencyCode
            // 
            this.colCurrencyCode.FieldName = "CurrencyCode";
            this.colCurrencyCode.Name = "colCurrencyCode";
            // 
            // colEcoTaxAmountTaxIncl
            // 
            this.colEcoTaxAmountTaxIncl.FieldName = "EcoTaxAmountTaxIncl";
            this.colEcoTaxAmountTaxIncl.Name = "colEcoTaxAmountTaxIncl";
            // 
            // colEcotaxIncluded
            // 
            this.colEcotaxIncluded.FieldName = "EcotaxIncluded";
            this.colEcotaxIncluded.Name = "colEcotaxIncluded";
            // 
            // colExportID
            // 
            this.colExportID.FieldName = "ExportID";
            this.colExportID.Name = "colExportID";
            // 
            // colGlobalDiscountAmount
            // 
            this.colGlobalDiscountAmount.FieldName = "GlobalDiscountAmount";
            this.colGlobalDiscountAmount.Name = "colGlobalDiscountAmount";
            // 
            // colGlobalDiscountRate
            // 
            this.colGlobalDiscountRate.FieldName = "GlobalDiscountRate";
            this.colGlobalDiscountRate.Name = "colGlobalDiscountRate";
            // 
            // colInternalNote
            // 
            this.colInternalNote.FieldName = "InternalNote";
            this.colInternalNote.Name = "colInternalNote";
            // 
            // colInvoiceDate
            // 
            this.colInvoiceDate.FieldName = "InvoiceDate";
            this.colInvoiceDate.Name = "colInvoiceDate";
            // 
            // colInvoiceFileName
            // 
            this.colInvoiceFileName.FieldName = "InvoiceFileName";
            this.colInvoiceFileName.Name = "colInvoiceFileName";
            // 
            // colInvoiceID
            // 
            this.colInvoiceID.FieldName = "InvoiceID";
            this.colInvoiceID.Name = "colInvoiceID";
            // 
            // colLanguage
            // 
            this.colLanguage.FieldName = "Language";
            this.colLanguage.Name = "colLanguage";
            // 
            // colModified
            // 
            this.colModified.FieldName = "Modified";
            this.colModified.Name = "colModified";
            // 
            // colLogisticsServiceProviderAccess
            // 
            this.colLogisticsServiceProviderAccess.FieldName = "LogisticsServiceProviderAccess";
            this.colLogisticsServiceProviderAccess.Name = "colLogisticsServiceProviderAccess";
            // 
            // colLogisticsServiceProviderInstructions
            // 
            this.colLogisticsServiceProviderInstructions.FieldName = "LogisticsServiceProviderInstructions";
            this.colLogisticsServiceProviderInstructions.Name = "colLogisticsServiceProviderInstructions";
            // 
            // colPaymentName
            // 
            this.colPaymentName.FieldName = "PaymentName";
            this.colPaymentName.Name = "colPaymentName";
            // 
            // colPaymentStatusCode
            // 
            this.colPaymentStatusCode.FieldName = "PaymentStatusCode";
            this.colPaymentStatusCode.Name = "colPaymentStatusCode";
            // 
            // colPaymentStatusLastModified
            // 
            this.colPaymentStatusLastModified.FieldName = "PaymentStatusLastModified";
            this.colPaymentStatusLastModified.Name = "colPaymentStatusLastModified";
            // 
            // colPMProcessorCode
            // 
            this.colPMProcessorCode.FieldName = "PMProcessorCode";
            this.colPMProcessorCode.Name = "colPMProcessorCode";
            // 
            // colProgressStateID
            // 
            this.colProgressStateID.FieldName = "ProgressStateID";
            this.colProgressStateID.Name = "colProgressStateID";
            // 
            // colRemoteIPAddr
            // 
            this.colRemoteIPAddr.FieldName = "RemoteIPAddr";
            this.colRemoteIPAddr.Name = "colRemoteIPAddr";
            // 
            // colSalesRepCode
            // 
            this.colSalesRepCode.FieldName = "SalesRepCode";
            this.colSalesRepCode.Name = "colSalesRepCode";
            // 
            // colSentToValnetia
            // 
            this.colSentToValnetia.FieldName = "SentToValnetia";
            this.colSentToValnetia.Name = "colSentToValnetia";
            // 
            // colShippingAddressFloor
            // 
            this.colShippingAddressFloor.FieldName = "ShippingAddressFloor";
            this.colShippingAddressFloor.Name = "colShippingAddressFloor";
            // 
            // colShippingAddress
            // 
            this.colShippingAddress.FieldName = "ShippingAddress";
            this.colShippingAddress.Name = "colShippingAddress";
            // 
            // colShippingAddressBuilding
            // 
            this.colShippingAddressBuilding.FieldName = "ShippingAddressBuilding";
            this.colShippingAddressBuilding.Name = "colShippingAddressBuilding";
            // 
            // colShippingAddressL1
            // 
            this.colShippingAddressL1.FieldName = "ShippingAddressL1";
            this.colShippingAddressL1.Name = "colShippingAddressL1";
            // 
            // colShippingAddressL2
            // 
            this.colShippingAddressL2.FieldName = "ShippingAddressL2";
            this.colShippingAddressL2.Name = "colShippingAddressL2";
            // 
            // colShippingAddressL3
            // 
            this.colShippingAddressL3.FieldName = "ShippingAddressL3";
            this.colShippingAddressL3.Name = "colShippingAddressL3";
            // 
            // colShippingAddressL4
            // 
            this.colShippingAddressL4.FieldName = "ShippingAddressL4";
            this.colShippingAddressL4.Name = "colShippingAddressL4";
            // 
            // colShippingAddressOtherInfo
            // 
            this.colShippingAddressOtherInfo.FieldName = "ShippingAddressOtherInfo";
            this.colShippingAddressOtherInfo.Name = "colShippingAddressOtherInfo";
            // 
            // colShippingAddressStreet
            // 
            this.colShippingAddressStreet.FieldName = "ShippingAddressStreet";
            this.colShippingAddressStreet.Name = "colShippingAddressStreet";
            // 
            // colShippingCity
            // 
            this.colShippingCity.FieldName = "ShippingCity";
            this.colShippingCity.Name = "colShippingCity";
            // 
            // colShippingCompany
            // 
            this.colShippingCompany.FieldName = "ShippingCompany";
            this.colShippingCompany.Name = "colShippingCompany";
            // 
            // colShippingCountryISOCode
            // 
            this.colShippingCountryISOCode.FieldName = "ShippingCountryISOCode";
            this.colShippingCountryISOCode.Name = "colShippingCountryISOCode";
            // 
            // colShippingCountryName
            // 
            this.colShippingCountryName.FieldName = "ShippingCountryName";
            this.colShippingCountryName.Name = "colShippingCountryName";
            // 
            // colShippingFirstName
            // 
            this.colShippingFirstName.FieldName = "ShippingFirstName";
            this.colShippingFirstName.Name = "colShippingFirstName";
            // 
            // colShippingLastName
            // 
            this.colShippingLastName.FieldName = "ShippingLastName";
            this.colShippingLastName.Name = "colShippingLastName";
            // 
            // colShippingID
            // 
            this.colShippingID.FieldName = "ShippingID";
            this.colShippingID.Name = "colShippingID";
            // 
            // colShippingInfo
            // 
            this.colShippingInfo.FieldName = "ShippingInfo";
            this.colShippingInfo.Name = "colShippingInfo";
            // 
            // colShippingMethodName
            // 
            this.colShippingMethodName.FieldName = "ShippingMethodName";
            this.colShippingMethodName.Name = "colShippingMethodName";
            // 
            // colShippingParam1
            // 
            this.colShippingParam1.FieldName = "ShippingParam1";
            this.colShippingParam1.Name = "colShippingParam1";
            // 
            // colShippingParam2
            // 
            this.colShippingParam2.FieldName = "ShippingParam2";
            this.colShippingParam2.Name = "colShippingParam2";
            // 
            // colShippingPhone
            // 
            this.colShippingPhone.FieldName = "ShippingPhone";
            this.colShippingPhone.Name = "colShippingPhone";
            // 
            // colShippingPriceTaxExcl
            // 
            this.colShippingPriceTaxExcl.FieldName = "ShippingPriceTaxExcl";
            this.colShippingPriceTaxExcl.Name = "colShippingPriceTaxExcl";
            // 
            // colShippingPriceTaxIncl
            // 
            this.colShippingPriceTaxIncl.FieldName = "ShippingPriceTaxIncl";
            this.colShippingPriceTaxIncl.Name = "colShippingPriceTaxIncl";
            // 
            // colShippingProcessorCode
            // 
            this.colShippingProcessorCode.FieldName = "ShippingProcessorCode";
            this.colShippingProcessorCode.Name = "colShippingProcessorCode";
            // 
            // colShippingState
            // 
            this.colShippingState.FieldName = "ShippingState";
            this.colShippingState.Name = "colShippingState";
            // 
            // colShippingTaxRate
            // 
            this.colShippingTaxRate.FieldName = "ShippingTaxRate";
            this.colShippingTaxRate.Name = "colShippingTaxRate";
            // 
            // colShippingVATAmount
            // 
            this.colShippingVATAmount.FieldName = "ShippingVATAmount";
            this.colShippingVATAmount.Name = "colShippingVATAmount";
            // 
            // colShippingZipCode
            // 
            this.colShippingZipCode.FieldName = "ShippingZipCode";
            this.colShippingZipCode.Name = "colShippingZipCode";
            // 
            // colSubTotalGrossLines
            // 
            this.colSubTotalGrossLines.FieldName = "SubTotalGrossLines";
            this.colSubTotalGrossLines.Name = "colSubTotalGrossLines";
            // 
            // colShppingVATAmount
            // 
            this.colShppingVATAmount.FieldName = "ShppingVATAmount";
            this.colShppingVATAmount.Name = "colShppingVATAmount";
            // 
            // colSpecialInstructions
            // 
            this.colSpecialInstructions.FieldName = "SpecialInstructions";
            this.colSpecialInstructions.Name = "colSpecialInstructions";
            // 
            // colSubTotalNetLines
            // 
            this.colSubTotalNetLines.FieldName = "SubTotalNetLines";
            this.colSubTotalNetLines.Name = "colSubTotalNetLines";
            // 
            // colSubTotalVAT
            // 
            this.colSubTotalVAT.FieldName = "SubTotalVAT";
            this.colSubTotalVAT.Name = "colSubTotalVAT";
            // 
            // colTotalWeight
            // 
            this.colTotalWeight.FieldName = "TotalWeight";
            this.colTotalWeight.Name = "colTotalWeight";
            // 
            // colTotalWeight1
            // 
            this.colTotalWeight1.FieldName = "TotalWeight1";
            this.colTotalWeight1.Name = "colTotalWeight1";
            // 
            // colVatIncluded
            // 
            this.colVatIncluded.FieldName = "VatIncluded";
            this.colVatIncluded.Name = "colVatIncluded";
            // 
            // repositoryItemDateEdit1
            // 
            this.repositoryItemDateEdit1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("repositoryItemDateEdit1.Appearance.Font")));
            this.repositoryItemDateEdit1.Appearance.Options.UseFont = true;
            resources.ApplyResources(this.repositoryItemDateEdit1, "repositoryItemDateEdit1");
            this.repositoryItemDateEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemDateEdit1.Buttons"))))});
            this.repositoryItemDateEdit1.DisplayFormat.FormatString = "g";
            this.repositoryItemDateEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.EditFormat.FormatString = "g";
            this.repositoryItemDateEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.repositoryItemDateEdit1.Mask.EditMask = resources.GetString("repositoryItemDateEdit1.Mask.EditMask");
            this.repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
            this.repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // pageLabel
            // 
            resources.ApplyResources(this.pageLabel, "pageLabel");
            this.pageLabel.Name = "pageLabel";
            // 
            // pagesComboBox
            // 
            this.pagesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pagesComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.pagesComboBox, "pagesComboBox");
            this.pagesComboBox.Name = "pagesComboBox";
            this.pagesComboBox.SelectedIndexChanged += new System.EventHandler(this.pagesComboBox_SelectedIndexChanged);
            // 
            // quotationDetailTabPage
            // 
            resources.ApplyResources(this.quotationDetailTabPage, "quotationDetailTabPage");
            this.quotationDetailTabPage.Name = "quotationDetailTabPage";
            this.quotationDetailTabPage.SelectedTabPage = this.totalTabPage;
            this.quotationDetailTabPage.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.detailTabPage,
            this.totalTabPage,
            this.mainInformationAddressPage,
            this.billingAddressTabPage,
            this.shippingAddressPage,
            this.instructionsTabPage,
            this.CustomFieldsTabPage,
            this.miscTabPage});
            // 
            // totalTabPage
            // 
            this.totalTabPage.Controls.Add(this.totalWeightCalcEdit);
            this.totalTabPage.Controls.Add(this.oxLabel12);
            this.totalTabPage.Controls.Add(this.shippingVATRateCalcEdit);
            this.totalTabPage.Controls.Add(this.shippingVATAmountCalcEdit);
            this.totalTabPage.Controls.Add(this.totalTaxCalcEdit);
            this.totalTabPage.Controls.Add(this.discountAmountCalcEdit);
            this.totalTabPage.Controls.Add(this.discountRateCalcEdit);
            this.totalTabPage.Controls.Add(this.amountTaxesVATExcCalcEdit);
            this.totalTabPage.Controls.Add(this.amountTaxesVATIncCalcEdit);
            this.totalTabPage.Controls.Add(this.amountTaxesVATAmountCalcEdit);
            this.totalTabPage.Controls.Add(this.subTotalCalcEdit);
            this.totalTabPage.Controls.Add(this.subtotalDiscountedCalcEdit);
            this.totalTabPage.Controls.Add(this.shippingPriceVATExcludedCalcEdit);
            this.totalTabPage.Controls.Add(this.shippingPriceVATIncludedCalcEdit);
            this.totalTabPage.Controls.Add(this.totalCalcEdit);
            this.totalTabPage.Controls.Add(this.shippingTaxDetailsButton);
            this.totalTabPage.Controls.Add(this.amountTaxesVATAmountLabel);
            this.totalTabPage.Controls.Add(this.amountTaxesVATIncLabel);
            this.totalTabPage.Controls.Add(this.amountTaxesVATExcLabel);
            this.totalTabPage.Controls.Add(this.currencyTextBox);
            this.totalTabPage.Controls.Add(this.oxLabel20);
            this.totalTabPage.Controls.Add(this.shippingTaxRateLabel);
            this.totalTabPage.Controls.Add(this.oxLabel8);
            this.totalTabPage.Controls.Add(this.oxLabel7);
            this.totalTabPage.Controls.Add(this.miroVanGridView1);
            this.totalTabPage.Controls.Add(this.oxLabel10);
            this.totalTabPage.Controls.Add(this.oxLabel9);
            this.totalTabPage.Controls.Add(this.shippingPriceLabel);
            this.totalTabPage.Controls.Add(this.subtotalDiscountedLabel);
            this.totalTabPage.Controls.Add(this.oxLabel6);
            this.totalTabPage.Controls.Add(this.discountLabel);
            this.totalTabPage.Controls.Add(this.subtotalLabel);
            this.totalTabPage.Name = "totalTabPage";
            resources.ApplyResources(this.totalTabPage, "totalTabPage");
            // 
            // totalWeightCalcEdit
            // 
            resources.ApplyResources(this.totalWeightCalcEdit, "totalWeightCalcEdit");
            this.totalWeightCalcEdit.Name = "totalWeightCalcEdit";
            this.totalWeightCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("totalWeightCalcEdit.Properties.Buttons"))))});
            this.totalWeightCalcEdit.Properties.Precision = 0;
            this.totalWeightCalcEdit.Properties.ReadOnly = true;
            // 
            // oxLabel12
            // 
            resources.ApplyResources(this.oxLabel12, "oxLabel12");
            this.oxLabel12.Name = "oxLabel12";
            // 
            // shippingVATRateCalcEdit
            // 
            resources.ApplyResources(this.shippingVATRateCalcEdit, "shippingVATRateCalcEdit");
            this.shippingVATRateCalcEdit.Name = "shippingVATRateCalcEdit";
            this.shippingVATRateCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("shippingVATRateCalcEdit.Properties.Buttons"))))});
            this.shippingVATRateCalcEdit.Properties.ReadOnly = true;
            // 
            // shippingVATAmountCalcEdit
            // 
            resources.ApplyResources(this.shippingVATAmountCalcEdit, "shippingVATAmountCalcEdit");
            this.shippingVATAmountCalcEdit.Name = "shippingVATAmountCalcEdit";
            this.shippingVATAmountCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("shippingVATAmountCalcEdit.Properties.Buttons"))))});
            this.shippingVATAmountCalcEdit.Properties.ReadOnly = true;
            // 
            // totalTaxCalcEdit
            // 
            resources.ApplyResources(this.totalTaxCalcEdit, "totalTaxCalcEdit");
            this.totalTaxCalcEdit.Name = "totalTaxCalcEdit";
            this.totalTaxCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("totalTaxCalcEdit.Properties.Buttons"))))});
            this.totalTaxCalcEdit.Properties.ReadOnly = true;
            // 
            // discountAmountCalcEdit
            // 
            resources.ApplyResources(this.discountAmountCalcEdit, "discountAmountCalcEdit");
            this.discountAmountCalcEdit.Name = "discountAmountCalcEdit";
            this.discountAmountCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("discountAmountCalcEdit.Properties.Buttons"))))});
            this.discountAmountCalcEdit.Properties.ReadOnly = true;
            // 
            // discountRateCalcEdit
            // 
            resources.ApplyResources(this.discountRateCalcEdit, "discountRateCalcEdit");
            this.discountRateCalcEdit.Name = "discountRateCalcEdit";
            this.discountRateCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("discountRateCalcEdit.Properties.Buttons"))))});
            this.discountRateCalcEdit.Properties.ReadOnly = true;
            // 
            // amountTaxesVATExcCalcEdit
            // 
            resources.ApplyResources(this.amountTaxesVATExcCalcEdit, "amountTaxesVATExcCalcEdit");
            this.amountTaxesVATExcCalcEdit.Name = "amountTaxesVATExcCalcEdit";
            this.amountTaxesVATExcCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("amountTaxesVATExcCalcEdit.Properties.Buttons"))))});
            this.amountTaxesVATExcCalcEdit.Properties.ReadOnly = true;
            // 
            // amountTaxesVATIncCalcEdit
            // 
            resources.ApplyResources(this.amountTaxesVATIncCalcEdit, "amountTaxesVATIncCalcEdit");
            this.amountTaxesVATIncCalcEdit.Name = "amountTaxesVATIncCalcEdit";
            this.amountTaxesVATIncCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("amountTaxesVATIncCalcEdit.Properties.Buttons"))))});
            this.amountTaxesVATIncCalcEdit.Properties.ReadOnly = true;
            // 
            // amountTaxesVATAmountCalcEdit
            // 
            resources.ApplyResources(this.amountTaxesVATAmountCalcEdit, "amountTaxesVATAmountCalcEdit");
            this.amountTaxesVATAmountCalcEdit.Name = "amountTaxesVATAmountCalcEdit";
            this.amountTaxesVATAmountCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("amountTaxesVATAmountCalcEdit.Properties.Buttons"))))});
            this.amountTaxesVATAmountCalcEdit.Properties.ReadOnly = true;
            // 
            // subTotalCalcEdit
            // 
            resources.ApplyResources(this.subTotalCalcEdit, "subTotalCalcEdit");
            this.subTotalCalcEdit.Name = "subTotalCalcEdit";
            this.subTotalCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("subTotalCalcEdit.Properties.Buttons"))))});
            this.subTotalCalcEdit.Properties.ReadOnly = true;
            // 
            // subtotalDiscountedCalcEdit
            // 
            resources.ApplyResources(this.subtotalDiscountedCalcEdit, "subtotalDiscountedCalcEdit");
            this.subtotalDiscountedCalcEdit.Name = "subtotalDiscountedCalcEdit";
            this.subtotalDiscountedCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("subtotalDiscountedCalcEdit.Properties.Buttons"))))});
            this.subtotalDiscountedCalcEdit.Properties.ReadOnly = true;
            // 
            // shippingPriceVATExcludedCalcEdit
            // 
            resources.ApplyResources(this.shippingPriceVATExcludedCalcEdit, "shippingPriceVATExcludedCalcEdit");
            this.shippingPriceVATExcludedCalcEdit.Name = "shippingPriceVATExcludedCalcEdit";
            this.shippingPriceVATExcludedCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("shippingPriceVATExcludedCalcEdit.Properties.Buttons"))))});
            this.shippingPriceVATExcludedCalcEdit.Properties.ReadOnly = true;
            // 
            // shippingPriceVATIncludedCalcEdit
            // 
            resources.ApplyResources(this.shippingPriceVATIncludedCalcEdit, "shippingPriceVATIncludedCalcEdit");
            this.shippingPriceVATIncludedCalcEdit.Name = "shippingPriceVATIncludedCalcEdit";
            this.shippingPriceVATIncludedCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("shippingPriceVATIncludedCalcEdit.Properties.Buttons"))))});
            this.shippingPriceVATIncludedCalcEdit.Properties.ReadOnly = true;
            // 
            // totalCalcEdit
            // 
            resources.ApplyResources(this.totalCalcEdit, "totalCalcEdit");
            this.totalCalcEdit.Name = "totalCalcEdit";
            this.totalCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("totalCalcEdit.Properties.Buttons"))))});
            this.totalCalcEdit.Properties.ReadOnly = true;
            // 
            // shippingTaxDetailsButton
            // 
            this.shippingTaxDetailsButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.shippingTaxDetailsButton, "shippingTaxDetailsButton");
            this.shippingTaxDetailsButton.Name = "shippingTaxDetailsButton";
            this.shippingTaxDetailsButton.UseVisualStyleBackColor = false;
            this.shippingTaxDetailsButton.Click += new System.EventHandler(this.shippingTaxDetailsButton_Click);
            // 
            // amountTaxesVATAmountLabel
            // 
            resources.ApplyResources(this.amountTaxesVATAmountLabel, "amountTaxesVATAmountLabel");
            this.amountTaxesVATAmountLabel.Name = "amountTaxesVATAmountLabel";
            // 
            // amountTaxesVATIncLabel
            // 
            resources.ApplyResources(this.amountTaxesVATIncLabel, "amountTaxesVATIncLabel");
            this.amountTaxesVATIncLabel.Name = "amountTaxesVATIncLabel";
            // 
            // amountTaxesVATExcLabel
            // 
            resources.ApplyResources(this.amountTaxesVATExcLabel, "amountTaxesVATExcLabel");
            this.amountTaxesVATExcLabel.Name = "amountTaxesVATExcLabel";
            // 
            // currencyTextBox
            // 
            this.currencyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.currencyTextBox, "currencyTextBox");
            this.currencyTextBox.Name = "currencyTextBox";
            this.currencyTextBox.ReadOnly = true;
            // 
            // oxLabel20
            // 
            resources.ApplyResources(this.oxLabel20, "oxLabel20");
            this.oxLabel20.Name = "oxLabel20";
            // 
            // shippingTaxRateLabel
            // 
            resources.ApplyResources(this.shippingTaxRateLabel, "shippingTaxRateLabel");
            this.shippingTaxRateLabel.Name = "shippingTaxRateLabel";
            // 
            // oxLabel8
            // 
            resources.ApplyResources(this.oxLabel8, "oxLabel8");
            this.oxLabel8.Name = "oxLabel8";
            // 
            // oxLabel7
            // 
            resources.ApplyResources(this.oxLabel7, "oxLabel7");
            this.oxLabel7.Name = "oxLabel7";
            // 
            // miroVanGridView1
            // 
            this.miroVanGridView1.AllowUserToAddRows = false;
            this.miroVanGridView1.AllowUserToDeleteRows = false;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.Color.Black;
            this.miroVanGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle16;
            this.miroVanGridView1.AutoGenerateColumns = false;
            this.miroVanGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.miroVanGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.miroVanGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.miroVanGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle17;
            this.miroVanGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.miroVanGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TaxRateName,
            this.dataGridViewTextBoxColumn5,
            this.taxRateDataGridViewTextBoxColumn2,
            this.vATAmountDataGridViewTextBoxColumn2,
            this.valnetiaIDDataGridViewTextBoxColumn2,
            this.createdDataGridViewTextBoxColumn2,
            this.modifiedDataGridViewTextBoxColumn2,
            this.sentToValnetiaDataGridViewTextBoxColumn2});
            this.miroVanGridView1.DataSource = this.ordersTaxDetailBindingSource;
            resources.ApplyResources(this.miroVanGridView1, "miroVanGridView1");
            this.miroVanGridView1.Name = "miroVanGridView1";
            this.miroVanGridView1.ReadOnly = true;
            this.miroVanGridView1.RowHeadersVisible = false;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.Color.Black;
            this.miroVanGridView1.RowsDefaultCellStyle = dataGridViewCellStyle19;
            this.miroVanGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // TaxRateName
            // 
            this.TaxRateName.DataPropertyName = "TaxRateName";
            resources.ApplyResources(this.TaxRateName, "TaxRateName");
            this.TaxRateName.Name = "TaxRateName";
            this.TaxRateName.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "TotalNetVATExcl";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.Format = "N2";
            dataGridViewCellStyle20.NullValue = null;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle20;
            resources.ApplyResources(this.dataGridViewTextBoxColumn5, "dataGridViewTextBoxColumn5");
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // taxRateDataGridViewTextBoxColumn2
            // 
            this.taxRateDataGridViewTextBoxColumn2.DataPropertyName = "TaxRate";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.Format = "N2";
            dataGridViewCellStyle21.NullValue = null;
            this.taxRateDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle21;
            resources.ApplyResources(this.taxRateDataGridViewTextBoxColumn2, "taxRateDataGridViewTextBoxColumn2");
            this.taxRateDataGridViewTextBoxColumn2.Name = "taxRateDataGridViewTextBoxColumn2";
            this.taxRateDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // vATAmountDataGridViewTextBoxColumn2
            // 
            this.vATAmountDataGridViewTextBoxColumn2.DataPropertyName = "VATAmount";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.Format = "N2";
            dataGridViewCellStyle22.NullValue = null;
            this.vATAmountDataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle22;
            resources.ApplyResources(this.vATAmountDataGridViewTextBoxColumn2, "vATAmountDataGridViewTextBoxColumn2");
            this.vATAmountDataGridViewTextBoxColumn2.Name = "vATAmountDataGridViewTextBoxColumn2";
            this.vATAmountDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // valnetiaIDDataGridViewTextBoxColumn2
            // 
            this.valnetiaIDDataGridViewTextBoxColumn2.DataPropertyName = "ValnetiaID";
            resources.ApplyResources(this.valnetiaIDDataGridViewTextBoxColumn2, "valnetiaIDDataGridViewTextBoxColumn2");
            this.valnetiaIDDataGridViewTextBoxColumn2.Name = "valnetiaIDDataGridViewTextBoxColumn2";
            this.valnetiaIDDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // createdDataGridViewTextBoxColumn2
            // 
            this.createdDataGridViewTextBoxColumn2.DataPropertyName = "Created";
            resources.ApplyResources(this.createdDataGridViewTextBoxColumn2, "createdDataGridViewTextBoxColumn2");
            this.createdDataGridViewTextBoxColumn2.Name = "createdDataGridViewTextBoxColumn2";
            this.createdDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // modifiedDataGridViewTextBoxColumn2
            // 
            this.modifiedDataGridViewTextBoxColumn2.DataPropertyName = "Modified";
            resources.ApplyResources(this.modifiedDataGridViewTextBoxColumn2, "modifiedDataGridViewTextBoxColumn2");
            this.modifiedDataGridViewTextBoxColumn2.Name = "modifiedDataGridViewTextBoxColumn2";
            this.modifiedDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // sentToValnetiaDataGridViewTextBoxColumn2
            // 
            this.sentToValnetiaDataGridViewTextBoxColumn2.DataPropertyName = "SentToValnetia";
            resources.ApplyResources(this.sentToValnetiaDataGridViewTextBoxColumn2, "sentToValnetiaDataGridViewTextBoxColumn2");
            this.sentToValnetiaDataGridViewTextBoxColumn2.Name = "sentToValnetiaDataGridViewTextBoxColumn2";
            this.sentToValnetiaDataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // ordersTaxDetailBindingSource
            // 
            this.ordersTaxDetailBindingSource.DataMember = "OrdersTaxDetail";
            this.ordersTaxDetailBindingSource.DataSource = this.orderTaxDetailDataSet;
            // 
            // orderTaxDetailDataSet
            // 
            this.orderTaxDetailDataSet.DataSetName = "OrderTaxDetailDataSet";
            this.orderTaxDetailDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // oxLabel10
            // 
            resources.ApplyResources(this.oxLabel10, "oxLabel10");
            this.oxLabel10.Name = "oxLabel10";
            // 
            // oxLabel9
            // 
            resources.ApplyResources(this.oxLabel9, "oxLabel9");
            this.oxLabel9.Name = "oxLabel9";
            // 
            // shippingPriceLabel
            // 
            resources.ApplyResources(this.shippingPriceLabel, "shippingPriceLabel");
            this.shippingPriceLabel.Name = "shippingPriceLabel";
            // 
            // subtotalDiscountedLabel
            // 
            resources.ApplyResources(this.subtotalDiscountedLabel, "subtotalDiscountedLabel");
            this.subtotalDiscountedLabel.Name = "subtotalDiscountedLabel";
            // 
            // oxLabel6
            // 
            resources.ApplyResources(this.oxLabel6, "oxLabel6");
            this.oxLabel6.Name = "oxLabel6";
            // 
            // discountLabel
            // 
            resources.ApplyResources(this.discountLabel, "discountLabel");
            this.discountLabel.Name = "discountLabel";
            // 
            // subtotalLabel
            // 
            resources.ApplyResources(this.subtotalLabel, "subtotalLabel");
            this.subtotalLabel.Name = "subtotalLabel";
            // 
            // detailTabPage
            // 
            this.detailTabPage.Controls.Add(this.splitContainer3);
            this.detailTabPage.Name = "detailTabPage";
            resources.ApplyResources(this.detailTabPage, "detailTabPage");
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.taxDetailButton);
            this.splitContainer3.Panel1.Controls.Add(this.packDetailButton);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.orderDetailDataGridView);
            // 
            // taxDetailButton
            // 
            this.taxDetailButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.taxDetailButton, "taxDetailButton");
            this.taxDetailButton.Name = "taxDetailButton";
            this.taxDetailButton.UseVisualStyleBackColor = false;
            this.taxDetailButton.Click += new System.EventHandler(this.taxDetailButton_Click);
            // 
            // packDetailButton
            // 
            this.packDetailButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.packDetailButton, "packDetailButton");
            this.packDetailButton.Name = "packDetailButton";
            this.packDetailButton.UseVisualStyleBackColor = false;
            this.packDetailButton.Click += new System.EventHandler(this.packDetailButton_Click);
            // 
            // orderDetailDataGridView
            // 
            this.orderDetailDataGridView.DataSource = this.ordersDetailBindingSource;
            resources.ApplyResources(this.orderDetailDataGridView, "orderDetailDataGridView");
            this.orderDetailDataGridView.MainView = this.gridView2;
            this.orderDetailDataGridView.Name = "orderDetailDataGridView";
            this.orderDetailDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // ordersDetailBindingSource
            // 
            this.ordersDetailBindingSource.DataMember = "OrdersDetail";
            this.ordersDetailBindingSource.DataSource = this.orderDetailDataSet;
            // 
            // orderDetailDataSet
            // 
            this.orderDetailDataSet.DataSetName = "OrderDetailDataSet";
            this.orderDetailDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID1,
            this.colAccountsID1,
            this.colItemOxID,
            this.colItemSKU,
            this.colItemSKUOriginal,
            this.colItemName,
            this.colQuantity,
            this.colPackagingQty,
            this.colPackagingName,
            this.colGrossPrice,
            this.colGrossAmount,
            this.colDiscountRate,
            this.colNetPrice,
            this.colTaxRate,
            this.colNetAmount,
            this.colVATAmount,
            this.colEcotaxValueTaxIncl,
            this.colAttribute1Name,
            this.colAttribute1Value,
            this.colAttribute2Name,
            this.colAttribute2Value,
            this.colAttributeTextName,
            this.colAttributeTextValue,
            this.colDiscountCoupon,
            this.colValnetiaID1,
            this.colCreated1,
            this.colModified1,
            this.colSentToValnetia1,
            this.colFree,
            this.colPdtOptID,
            this.colOptionName1,
            this.colOptionValue1,
            this.colOptionName2,
            this.colOptionValue2,
            this.colOptionName3,
            this.colOptionValue3,
            this.colLinkedTo,
            this.colValnetiaLineID,
            this.colDocType,
            this.colTaxFormula,
            this.colAmountTaxList,
            this.colItemDeliveryDate});
            this.gridView2.GridControl = this.orderDetailDataGridView;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.ReadOnly = true;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView2.OptionsCustomization.AllowRowSizing = true;
            this.gridView2.OptionsDetail.EnableMasterViewMode = false;
            this.gridView2.OptionsLayout.StoreAllOptions = true;
            this.gridView2.OptionsLayout.StoreAppearance = true;
            this.gridView2.OptionsMenu.EnableColumnMenu = false;
            this.gridView2.OptionsMenu.EnableFooterMenu = false;
            this.gridView2.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView2.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView2.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView2.OptionsView.EnableAppearanceOddRow = true;
            this.gridView2.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridView2_SelectionChanged);
            this.gridView2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView2_FocusedRowChanged);
            // 
            // colID1
            // 
            this.colID1.FieldName = "ID";
            this.colID1.Name = "colID1";
            this.colID1.OptionsColumn.ReadOnly = true;
            // 
            // colAccountsID1
            // 
            this.colAccountsID1.FieldName = "AccountsID";
            this.colAccountsID1.Name = "colAccountsID1";
            // 
            // colItemOxID
            // 
            this.colItemOxID.FieldName = "ItemOxID";
            this.colItemOxID.Name = "colItemOxID";
            // 
            // colItemSKU
            // 
            resources.ApplyResources(this.colItemSKU, "colItemSKU");
            this.colItemSKU.FieldName = "ItemSKU";
            this.colItemSKU.Name = "colItemSKU";
            // 
            // colItemSKUOriginal
            // 
            this.colItemSKUOriginal.FieldName = "ItemSKUOriginal";
            this.colItemSKUOriginal.Name = "colItemSKUOriginal";
            // 
            // colItemName
            // 
            resources.ApplyResources(this.colItemName, "colItemName");
            this.colItemName.FieldName = "ItemName";
            this.colItemName.Name = "colItemName";
            // 
            // colQuantity
            // 
            resources.ApplyResources(this.colQuantity, "colQuantity");
            this.colQuantity.FieldName = "Quantity";
            this.colQuantity.Name = "colQuantity";
            // 
            // colPackagingQty
            // 
            resources.ApplyResources(this.colPackagingQty, "colPackagingQty");
            this.colPackagingQty.FieldName = "PackagingQty";
            this.colPackagingQty.Name = "colPackagingQty";
            // 
            // colPackagingName
            // 
            resources.ApplyResources(this.colPackagingName, "colPackagingName");
            this.colPackagingName.FieldName = "PackagingName";
            this.colPackagingName.Name = "colPackagingName";
            // 
            // colGrossPrice
            // 
            resources.ApplyResources(this.colGrossPrice, "colGrossPrice");
            this.colGrossPrice.FieldName = "GrossPrice";
            this.colGrossPrice.Name = "colGrossPrice";
            // 
            // colGrossAmount
            // 
            this.colGrossAmount.FieldName = "GrossAmount";
            this.colGrossAmount.Name = "colGrossAmount";
            // 
            // colDiscountRate
            // 
            resources.ApplyResources(this.colDiscountRate, "colDiscountRate");
            this.colDiscountRate.FieldName = "DiscountRate";
            this.colDiscountRate.Name = "colDiscountRate";
            // 
            // colNetPrice
            // 
            this.colNetPrice.FieldName = "NetPrice";
            this.colNetPrice.Name = "colNetPrice";
            resources.ApplyResources(this.colNetPrice, "colNetPrice");
            // 
            // colTaxRate
            // 
            this.colTaxRate.FieldName = "TaxRate";
            this.colTaxRate.Name = "colTaxRate";
            resources.ApplyResources(this.colTaxRate, "colTaxRate");
            // 
            // colNetAmount
            // 
            this.colNetAmount.FieldName = "NetAmount";
            this.colNetAmount.Name = "colNetAmount";
            resources.ApplyResources(this.colNetAmount, "colNetAmount");
            // 
            // colVATAmount
            // 
            this.colVATAmount.FieldName = "VATAmount";
            this.colVATAmount.Name = "colVATAmount";
            // 
            // colEcotaxValueTaxIncl
            // 
            this.colEcotaxValueTaxIncl.FieldName = "EcotaxValueTaxIncl";
            this.colEcotaxValueTaxIncl.Name = "colEcotaxValueTaxIncl";
            // 
            // colAttribute1Name
            // 
            resources.ApplyResources(this.colAttribute1Name, "colAttribute1Name");
            this.colAttribute1Name.FieldName = "Attribute1Name";
            this.colAttribute1Name.Name = "colAttribute1Name";
            // 
            // colAttribute1Value
            // 
            resources.ApplyResources(this.colAttribute1Value, "colAttribute1Value");
            this.colAttribute1Value.FieldName = "Attribute1Value";
            this.colAttribute1Value.Name = "colAttribute1Value";
            // 
            // colAttribute2Name
            // 
            resources.ApplyResources(this.colAttribute2Name, "colAttribute2Name");
            this.colAttribute2Name.FieldName = "Attribute2Name";
            this.colAttribute2Name.Name = "colAttribute2Name";
            // 
            // colAttribute2Value
            // 
            resources.ApplyResources(this.colAttribute2Value, "colAttribute2Value");
            this.colAttribute2Value.FieldName = "Attribute2Value";
            this.colAttribute2Value.Name = "colAttribute2Value";
            // 
            // colAttributeTextName
            // 
            resources.ApplyResources(this.colAttributeTextName, "colAttributeTextName");
            this.colAttributeTextName.FieldName = "AttributeTextName";
            this.colAttributeTextName.Name = "colAttributeTextName";
            // 
            // colAttributeTextValue
            // 
            resources.ApplyResources(this.colAttributeTextValue, "colAttributeTextValue");
            this.colAttributeTextValue.FieldName = "AttributeTextValue";
            this.colAttributeTextValue.Name = "colAttributeTextValue";
            // 
            // colDiscountCoupon
            // 
            this.colDiscountCoupon.FieldName = "DiscountCoupon";
            this.colDiscountCoupon.Name = "colDiscountCoupon";
            // 
            // colValnetiaID1
            // 
            this.colValnetiaID1.FieldName = "ValnetiaID";
            this.colValnetiaID1.Name = "colValnetiaID1";
            // 
            // colCreated1
            // 
            this.colCreated1.FieldName = "Created";
            this.colCreated1.Name = "colCreated1";
            // 
            // colModified1
            // 
            this.colModified1.FieldName = "Modified";
            this.colModified1.Name = "colModified1";
            // 
            // colSentToValnetia1
            // 
            this.colSentToValnetia1.FieldName = "SentToValnetia";
            this.colSentToValnetia1.Name = "colSentToValnetia1";
            // 
            // colFree
            // 
            resources.ApplyResources(this.colFree, "colFree");
            this.colFree.FieldName = "Free";
            this.colFree.Name = "colFree";
            // 
            // colPdtOptID
            // 
            this.colPdtOptID.FieldName = "PdtOptID";
            this.colPdtOptID.Name = "colPdtOptID";
            // 
            // colOptionName1
            // 
            this.colOptionName1.FieldName = "OptionName1";
            this.colOptionName1.Name = "colOptionName1";
            // 
            // colOptionValue1
            // 
            this.colOptionValue1.FieldName = "OptionValue1";
            this.colOptionValue1.Name = "colOptionValue1";
            // 
            // colOptionName2
            // 
            this.colOptionName2.FieldName = "OptionName2";
            this.colOptionName2.Name = "colOptionName2";
            // 
            // colOptionValue2
            // 
            this.colOptionValue2.FieldName = "OptionValue2";
            this.colOptionValue2.Name = "colOptionValue2";
            // 
            // colOptionName3
            // 
            this.colOptionName3.FieldName = "OptionName3";
            this.colOptionName3.Name = "colOptionName3";
            // 
            // colOptionValue3
            // 
            this.colOptionValue3.FieldName = "OptionValue3";
            this.colOptionValue3.Name = "colOptionValue3";
            // 
            // colLinkedTo
            // 
            this.colLinkedTo.FieldName = "LinkedTo";
            this.colLinkedTo.Name = "colLinkedTo";
            // 
            // colValnetiaLineID
            // 
            this.colValnetiaLineID.FieldName = "ValnetiaLineID";
            this.colValnetiaLineID.Name = "colValnetiaLineID";
            // 
            // colDocType
            // 
            this.colDocType.FieldName = "DocType";
            this.colDocType.Name = "colDocType";
            // 
            // colTaxFormula
            // 
            this.colTaxFormula.FieldName = "TaxFormula";
            this.colTaxFormula.Name = "colTaxFormula";
            // 
            // colAmountTaxList
            // 
            this.colAmountTaxList.FieldName = "AmountTaxList";
            this.colAmountTaxList.Name = "colAmountTaxList";
            // 
            // colItemDeliveryDate
            // 
            resources.ApplyResources(this.colItemDeliveryDate, "colItemDeliveryDate");
            this.colItemDeliveryDate.FieldName = "ItemDeliveryDate";
            this.colItemDeliveryDate.Name = "colItemDeliveryDate";
            this.mainInformationAddressPage.Controls.Add(this.customerCodeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel31);
            this.mainInformationAddressPage.Controls.Add(this.shippingMethodTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel14);
            this.mainInformationAddressPage.Controls.Add(this.NAFCodeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.legalFormTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel27);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel28);
            this.mainInformationAddressPage.Controls.Add(this.userTypologyLabel);
            this.mainInformationAddressPage.Controls.Add(this.salesRepresentativeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel21);
            this.mainInformationAddressPage.Controls.Add(this.fiscalCodeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.fiscalCodeLabel);
            this.mainInformationAddressPage.Controls.Add(this.exportDocumentIDTextBox);



            // Liens entre les levels 
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();

            // mainInformationAddressPage
            mainInformationAddressPage.Controls.Add(titleTextBox);
            mainInformationAddressPage.Controls.Add(TitleLabel);
            mainInformationAddressPage.Controls.Add(cartCouponTextBox);
            mainInformationAddressPage.Controls.Add(oxLabel13);
            mainInformationAddressPage.Controls.Add(exportDocumentIDLabel);
            mainInformationAddressPage.Controls.Add(numberIntraCommunityVATTextBox);
            mainInformationAddressPage.Controls.Add(companyTextBox);
            mainInformationAddressPage.Controls.Add(emailTextBox);
            mainInformationAddressPage.Controls.Add(lastNameTextBox);
            mainInformationAddressPage.Controls.Add(firstNameTextBox);
            mainInformationAddressPage.Controls.Add(numberIntraCommunityVATLabel);
            mainInformationAddressPage.Controls.Add(companyLabel);
            mainInformationAddressPage.Controls.Add(emailLabel);
            mainInformationAddressPage.Controls.Add(lastNameLabel);
            mainInformationAddressPage.Controls.Add(firstNameLabel);
            mainInformationAddressPage.Name = "mainInformationAddressPage";
            resources.ApplyResources(mainInformationAddressPage, "mainInformationAddressPage");

            // customerCodeTextBox
            customerCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customerCodeTextBox, "customerCodeTextBox");
            customerCodeTextBox.Name = "customerCodeTextBox";
            customerCodeTextBox.ReadOnly = true;

            // oxLabel31
            resources.ApplyResources(oxLabel31, "oxLabel31");
            oxLabel31.Name = "oxLabel31";

            // shippingMethodTextBox
            shippingMethodTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingMethodTextBox, "shippingMethodTextBox");
            shippingMethodTextBox.Name = "shippingMethodTextBox";
            shippingMethodTextBox.ReadOnly = true;

            // oxLabel14
            resources.ApplyResources(oxLabel14, "oxLabel14");
            oxLabel14.Name = "oxLabel14";

            // NAFCodeTextBox
            NAFCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(NAFCodeTextBox, "NAFCodeTextBox");
            NAFCodeTextBox.Name = "NAFCodeTextBox";
            NAFCodeTextBox.ReadOnly = true;

            // legalFormTextBox
            legalFormTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(legalFormTextBox, "legalFormTextBox");
            legalFormTextBox.Name = "legalFormTextBox";
            legalFormTextBox.ReadOnly = true;

            // oxLabel27
            resources.ApplyResources(oxLabel27, "oxLabel27");
            oxLabel27.Name = "oxLabel27";

            // oxLabel28
            resources.ApplyResources(oxLabel28, "oxLabel28");
            oxLabel28.Name = "oxLabel28";

            // userTypologyLabel
            resources.ApplyResources(userTypologyLabel, "userTypologyLabel");
            userTypologyLabel.ForeColor = System.Drawing.Color.Blue;
            userTypologyLabel.Name = "userTypologyLabel";

            // salesRepresentativeTextBox
            salesRepresentativeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(salesRepresentativeTextBox, "salesRepresentativeTextBox");
            salesRepresentativeTextBox.Name = "salesRepresentativeTextBox";
            salesRepresentativeTextBox.ReadOnly = true;

            // oxLabel21
            resources.ApplyResources(oxLabel21, "oxLabel21");
            oxLabel21.Name = "oxLabel21";

            // fiscalCodeTextBox
            fiscalCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(fiscalCodeTextBox, "fiscalCodeTextBox");
            fiscalCodeTextBox.Name = "fiscalCodeTextBox";
            fiscalCodeTextBox.ReadOnly = true;

            // fiscalCodeLabel
            resources.ApplyResources(fiscalCodeLabel, "fiscalCodeLabel");
            fiscalCodeLabel.Name = "fiscalCodeLabel";

            // exportDocumentIDTextBox
            exportDocumentIDTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(exportDocumentIDTextBox, "exportDocumentIDTextBox");
            exportDocumentIDTextBox.Name = "exportDocumentIDTextBox";
            exportDocumentIDTextBox.ReadOnly = true;

            // titleTextBox
            titleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(titleTextBox, "titleTextBox");
            titleTextBox.Name = "titleTextBox";
            titleTextBox.ReadOnly = true;

            // TitleLabel
            resources.ApplyResources(TitleLabel, "TitleLabel");
            TitleLabel.Name = "TitleLabel";

            // cartCouponTextBox
            cartCouponTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(cartCouponTextBox, "cartCouponTextBox");
            cartCouponTextBox.Name = "cartCouponTextBox";
            cartCouponTextBox.ReadOnly = true;

            // oxLabel13
            resources.ApplyResources(oxLabel13, "oxLabel13");
            oxLabel13.Name = "oxLabel13";

            // exportDocumentIDLabel
            resources.ApplyResources(exportDocumentIDLabel, "exportDocumentIDLabel");
            exportDocumentIDLabel.Name = "exportDocumentIDLabel";

            // numberIntraCommunityVATTextBox
            numberIntraCommunityVATTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(numberIntraCommunityVATTextBox, "numberIntraCommunityVATTextBox");
            numberIntraCommunityVATTextBox.Name = "numberIntraCommunityVATTextBox";
            numberIntraCommunityVATTextBox.ReadOnly = true;

            // companyTextBox
            companyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(companyTextBox, "companyTextBox");
            companyTextBox.Name = "companyTextBox";
            companyTextBox.ReadOnly = true;

            // emailTextBox
            emailTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(emailTextBox, "emailTextBox");
            emailTextBox.Name = "emailTextBox";
            emailTextBox.ReadOnly = true;

            // lastNameTextBox
            lastNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(lastNameTextBox, "lastNameTextBox");
            lastNameTextBox.Name = "lastNameTextBox";
            lastNameTextBox.ReadOnly = true;

            // firstNameTextBox
            firstNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(firstNameTextBox, "firstNameTextBox");
            firstNameTextBox.Name = "firstNameTextBox";
            firstNameTextBox.ReadOnly = true;

            // numberIntraCommunityVATLabel
            resources.ApplyResources(numberIntraCommunityVATLabel, "numberIntraCommunityVATLabel");
            numberIntraCommunityVATLabel.Name = "numberIntraCommunityVATLabel";

            // companyLabel
            resources.ApplyResources(companyLabel, "companyLabel");
            companyLabel.Name = "companyLabel";

            // emailLabel
            resources.ApplyResources(emailLabel, "emailLabel");
            emailLabel.Name = "emailLabel";

            // lastNameLabel
            resources.ApplyResources(lastNameLabel, "lastNameLabel");
            lastNameLabel.Name = "lastNameLabel";

            // firstNameLabel
            resources.ApplyResources(firstNameLabel, "firstNameLabel");
            firstNameLabel.Name = "firstNameLabel";

            // billingAddressTabPage
            billingAddressTabPage.Controls.Add(billingAddressL2TextBox);
            billingAddressTabPage.Controls.Add(billingAddressL2Label);
            billingAddressTabPage.Controls.Add(billingAddressL1TextBox);
            billingAddressTabPage.Controls.Add(billingAddressFlootLabel);
            billingAddressTabPage.Controls.Add(billingCountryNameTextBox);
            billingAddressTabPage.Controls.Add(oxLabel5);
            billingAddressTabPage.Controls.Add(stateTextBox);
            billingAddressTabPage.Controls.Add(faxTextBox);
            billingAddressTabPage.Controls.Add(countryISOCodeTextBox);
            billingAddressTabPage.Controls.Add(secondaryPhoneLabelTextBox);
            billingAddressTabPage.Controls.Add(postalCodeTextBox);
            billingAddressTabPage.Controls.Add(phoneTextBox);
            billingAddressTabPage.Controls.Add(cityTextBox);
            billingAddressTabPage.Controls.Add(stateLabel);
            billingAddressTabPage.Controls.Add(countryLabel);
            billingAddressTabPage.Controls.Add(faxLabel);
            billingAddressTabPage.Controls.Add(postalCodeLabel);
            billingAddressTabPage.Controls.Add(secondaryPhoneLabel);
            billingAddressTabPage.Controls.Add(cityLabel);
            billingAddressTabPage.Controls.Add(phoneLabel);
            billingAddressTabPage.Name = "billingAddressTabPage";
            resources.ApplyResources(billingAddressTabPage, "billingAddressTabPage");

            // billingAddressL2TextBox
            billingAddressL2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(billingAddressL2TextBox, "billingAddressL2TextBox");
            billingAddressL2TextBox.Name = "billingAddressL2TextBox";
            billingAddressL2TextBox.ReadOnly = true;

            // billingAddressL2Label
            resources.ApplyResources(billingAddressL2Label, "billingAddressL2Label");
            billingAddressL2Label.Name = "billingAddressL2Label";

            // billingAddressL1TextBox
            billingAddressL1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(billingAddressL1TextBox, "billingAddressL1TextBox");
            billingAddressL1TextBox.Name = "billingAddressL1TextBox";
            billingAddressL1TextBox.ReadOnly = true;

            // billingAddressFlootLabel
            resources.ApplyResources(billingAddressFlootLabel, "billingAddressFlootLabel");
            billingAddressFlootLabel.Name = "billingAddressFlootLabel";

            // billingCountryNameTextBox
            billingCountryNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(billingCountryNameTextBox, "billingCountryNameTextBox");
            billingCountryNameTextBox.Name = "billingCountryNameTextBox";
            billingCountryNameTextBox.ReadOnly = true;

            // oxLabel5
            resources.ApplyResources(oxLabel5, "oxLabel5");
            oxLabel5.Name = "oxLabel5";

            // stateTextBox
            stateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(stateTextBox, "stateTextBox");
            stateTextBox.Name = "stateTextBox";
            stateTextBox.ReadOnly = true;

            // faxTextBox
            faxTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(faxTextBox, "faxTextBox");
            faxTextBox.Name = "faxTextBox";
            faxTextBox.ReadOnly = true;

            // countryISOCodeTextBox
            countryISOCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(countryISOCodeTextBox, "countryISOCodeTextBox");
            countryISOCodeTextBox.Name = "countryISOCodeTextBox";
            countryISOCodeTextBox.ReadOnly = true;

            // secondaryPhoneLabelTextBox
            secondaryPhoneLabelTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(secondaryPhoneLabelTextBox, "secondaryPhoneLabelTextBox");
            secondaryPhoneLabelTextBox.Name = "secondaryPhoneLabelTextBox";
            secondaryPhoneLabelTextBox.ReadOnly = true;

            // postalCodeTextBox
            postalCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(postalCodeTextBox, "postalCodeTextBox");
            postalCodeTextBox.Name = "postalCodeTextBox";
            postalCodeTextBox.ReadOnly = true;

            // phoneTextBox
            phoneTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(phoneTextBox, "phoneTextBox");
            phoneTextBox.Name = "phoneTextBox";
            phoneTextBox.ReadOnly = true;

            // cityTextBox
            cityTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(cityTextBox, "cityTextBox");
            cityTextBox.Name = "cityTextBox";
            cityTextBox.ReadOnly = true;

            // stateLabel
            resources.ApplyResources(stateLabel, "stateLabel");
            stateLabel.Name = "stateLabel";

            // countryLabel
            resources.ApplyResources(countryLabel, "countryLabel");
            countryLabel.Name = "countryLabel";

            // faxLabel
            resources.ApplyResources(faxLabel, "faxLabel");
            faxLabel.Name = "faxLabel";

            // postalCodeLabel
            resources.ApplyResources(postalCodeLabel, "postalCodeLabel");
            postalCodeLabel.Name = "postalCodeLabel";

            // secondaryPhoneLabel
            resources.ApplyResources(secondaryPhoneLabel, "secondaryPhoneLabel");
            secondaryPhoneLabel.Name = "secondaryPhoneLabel";

            // cityLabel
            resources.ApplyResources(cityLabel, "cityLabel");
            cityLabel.Name = "cityLabel";

            // phoneLabel
            resources.ApplyResources(phoneLabel, "phoneLabel");
            phoneLabel.Name = "phoneLabel";

            // shippingAddressPage
            shippingAddressPage.Controls.Add(shippingTitleTextBox);
            shippingAddressPage.Controls.Add(shippingTitleLabel);
            shippingAddressPage.Controls.Add(shippingAddressL2TextBox);
            shippingAddressPage.Controls.Add(shippingAddressL2Label);
            shippingAddressPage.Controls.Add(shippingAddressL1TextBox);
            shippingAddressPage.Controls.Add(oxLabel18);
            shippingAddressPage.Controls.Add(shippingCountryNameTextBox);
            shippingAddressPage.Controls.Add(oxLabel4);
            shippingAddressPage.Controls.Add(shippingCompanyTextBox);
            shippingAddressPage.Controls.Add(oxLabel3);
            shippingAddressPage.Controls.Add(shippingLastNameTextBox);
            shippingAddressPage.Controls.Add(shippingFirstNameTextBox);
            shippingAddressPage.Controls.Add(oxLabel1);
            shippingAddressPage.Controls.Add(oxLabel2);
            shippingAddressPage.Controls.Add(shippingStateTextBox);
            shippingAddressPage.Controls.Add(shippingStateLabel);
            shippingAddressPage.Controls.Add(shippingPhoneTextBox);
            shippingAddressPage.Controls.Add(shippingCountryTextBox);
            shippingAddressPage.Controls.Add(shippingPostalCodeTextBox);
            shippingAddressPage.Controls.Add(shippingCityTextBox);
            shippingAddressPage.Controls.Add(shippingPhoneLabel);
            shippingAddressPage.Controls.Add(shippingCountryLabel);
            shippingAddressPage.Controls.Add(shippingPostalCodeLabel);
            shippingAddressPage.Controls.Add(shippingCityLabel);
            shippingAddressPage.Name = "shippingAddressPage";
            resources.ApplyResources(shippingAddressPage, "shippingAddressPage");

            // shippingTitleTextBox
            shippingTitleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingTitleTextBox, "shippingTitleTextBox");
            shippingTitleTextBox.Name = "shippingTitleTextBox";
            shippingTitleTextBox.ReadOnly = true;

            // shippingTitleLabel
            resources.ApplyResources(shippingTitleLabel, "shippingTitleLabel");
            shippingTitleLabel.Name = "shippingTitleLabel";

            // shippingAddressL2TextBox
            shippingAddressL2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingAddressL2TextBox, "shippingAddressL2TextBox");
            shippingAddressL2TextBox.Name = "shippingAddressL2TextBox";
            shippingAddressL2TextBox.ReadOnly = true;

            // shippingAddressL2Label
            resources.ApplyResources(shippingAddressL2Label, "shippingAddressL2Label");
            shippingAddressL2Label.Name = "shippingAddressL2Label";

            // shippingAddressL1TextBox
            shippingAddressL1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingAddressL1TextBox, "shippingAddressL1TextBox");
            shippingAddressL1TextBox.Name = "shippingAddressL1TextBox";
            shippingAddressL1TextBox.ReadOnly = true;

            // oxLabel18
            resources.ApplyResources(oxLabel18, "oxLabel18");
            oxLabel18.Name = "oxLabel18";

            // shippingCountryNameTextBox
            shippingCountryNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCountryNameTextBox, "shippingCountryNameTextBox");
            shippingCountryNameTextBox.Name = "shippingCountryNameTextBox";
            shippingCountryNameTextBox.ReadOnly = true;

            // oxLabel4
            resources.ApplyResources(oxLabel4, "oxLabel4");
            oxLabel4.Name = "oxLabel4";

            // shippingCompanyTextBox
            shippingCompanyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCompanyTextBox, "shippingCompanyTextBox");
            shippingCompanyTextBox.Name = "shippingCompanyTextBox";
            shippingCompanyTextBox.ReadOnly = true;

            // oxLabel3
            resources.ApplyResources(oxLabel3, "oxLabel3");
            oxLabel3.Name = "oxLabel3";

            // shippingLastNameTextBox
            shippingLastNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingLastNameTextBox, "shippingLastNameTextBox");
            shippingLastNameTextBox.Name = "shippingLastNameTextBox";
            shippingLastNameTextBox.ReadOnly = true;

            // shippingFirstNameTextBox
            shippingFirstNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingFirstNameTextBox, "shippingFirstNameTextBox");
            shippingFirstNameTextBox.Name = "shippingFirstNameTextBox";
            shippingFirstNameTextBox.ReadOnly = true;

            // oxLabel1
            resources.ApplyResources(oxLabel1, "oxLabel1");
            oxLabel1.Name = "oxLabel1";

            // oxLabel2
            resources.ApplyResources(oxLabel2, "oxLabel2");
            oxLabel2.Name = "oxLabel2";

            // shippingStateTextBox
            shippingStateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingStateTextBox, "shippingStateTextBox");
            shippingStateTextBox.Name = "shippingStateTextBox";
            shippingStateTextBox.ReadOnly = true;

            // shippingStateLabel
            resources.ApplyResources(shippingStateLabel, "shippingStateLabel");
            shippingStateLabel.Name = "shippingStateLabel";

            // shippingPhoneTextBox
            shippingPhoneTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingPhoneTextBox, "shippingPhoneTextBox");
            shippingPhoneTextBox.Name = "shippingPhoneTextBox";
            shippingPhoneTextBox.ReadOnly = true;

            // shippingCountryTextBox
            shippingCountryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCountryTextBox, "shippingCountryTextBox");
            shippingCountryTextBox.Name = "shippingCountryTextBox";
            shippingCountryTextBox.ReadOnly = true;

            // shippingPostalCodeTextBox
            shippingPostalCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingPostalCodeTextBox, "shippingPostalCodeTextBox");
            shippingPostalCodeTextBox.Name = "shippingPostalCodeTextBox";
            shippingPostalCodeTextBox.ReadOnly = true;

            // shippingCityTextBox
            shippingCityTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCityTextBox, "shippingCityTextBox");
            shippingCityTextBox.Name = "shippingCityTextBox";
            shippingCityTextBox.ReadOnly = true;

            // shippingPhoneLabel
            resources.ApplyResources(shippingPhoneLabel, "shippingPhoneLabel");
            shippingPhoneLabel.Name = "shippingPhoneLabel";

            // shippingCountryLabel
            resources.ApplyResources(shippingCountryLabel, "shippingCountryLabel");
            shippingCountryLabel.Name = "shippingCountryLabel";

            // shippingPostalCodeLabel
            resources.ApplyResources(shippingPostalCodeLabel, "shippingPostalCodeLabel");
            shippingPostalCodeLabel.Name = "shippingPostalCodeLabel";

            // shippingCityLabel
            resources.ApplyResources(shippingCityLabel, "shippingCityLabel");
            shippingCityLabel.Name = "shippingCityLabel";
            instructionsTabPage.Controls.Add(oxGroupBox1);
            instructionsTabPage.Controls.Add(instructionsGroupBox);
            instructionsTabPage.Name = "instructionsTabPage";
            resources.ApplyResources(instructionsTabPage, "instructionsTabPage");

            // oxGroupBox1
            oxGroupBox1.Controls.Add(shippingInfoTextBox);
            oxGroupBox1.CurrentIndex = 0;
            resources.ApplyResources(oxGroupBox1, "oxGroupBox1");
            oxGroupBox1.Name = "oxGroupBox1";
            oxGroupBox1.TabStop = false;

            // shippingInfoTextBox
            shippingInfoTextBox.BackColor = System.Drawing.SystemColors.Control;
            shippingInfoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingInfoTextBox, "shippingInfoTextBox");
            shippingInfoTextBox.Name = "shippingInfoTextBox";

            // instructionsGroupBox
            instructionsGroupBox.Controls.Add(instructionsTextBox);
            instructionsGroupBox.CurrentIndex = 0;
            resources.ApplyResources(instructionsGroupBox, "instructionsGroupBox");
            instructionsGroupBox.Name = "instructionsGroupBox";
            instructionsGroupBox.TabStop = false;

            // instructionsTextBox
            instructionsTextBox.BackColor = System.Drawing.SystemColors.Control;
            instructionsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(instructionsTextBox, "instructionsTextBox");
            instructionsTextBox.Name = "instructionsTextBox";
            gridLevelNode1.RelationName = "Level1";
            // 
            // orderProgressStateLogBindingSource
            // 
            this.orderProgressStateLogBindingSource.DataMember = "OrderProgressStateLog";
            this.orderProgressStateLogBindingSource.DataSource = this.orderProgressStateLogDataSet;
            // 
            // orderProgressStateLogDataSet
            // 
            this.orderProgressStateLogDataSet.DataSetName = "OrderProgressStateLogDataSet";
            this.orderProgressStateLogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

            // CustomFieldsTabPage
            CustomFieldsTabPage.Controls.Add(this.groupControl3);
            CustomFieldsTabPage.Controls.Add(this.groupControl1);
            CustomFieldsTabPage.Controls.Add(this.groupControl2);
            CustomFieldsTabPage.Name = "CustomFieldsTabPage";
            resources.ApplyResources(CustomFieldsTabPage, "CustomFieldsTabPage");

            // groupControl3
            // 
            groupControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl3.Appearance.BackColor")));
            groupControl3.Appearance.Options.UseBackColor = true;
            groupControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl3.Controls.Add(this.customDateField1TxtBox);
            resources.ApplyResources(groupControl3, "groupControl3");
            groupControl3.Name = "groupControl3";
            // 
            // customDateField1TxtBox
            // 
            customDateField1TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customDateField1TxtBox, "customDateField1TxtBox");
            customDateField1TxtBox.Name = "customDateField1TxtBox";
            customDateField1TxtBox.ReadOnly = true;
            // 
            // groupControl1
            // 
            groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
            groupControl1.Appearance.Options.UseBackColor = true;
            groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl1.Controls.Add(customNumericField1TxtBox);
            groupControl1.Controls.Add(customNumericField2TxtBox);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            // 
            // customNumericField1TxtBox
            // 
            customNumericField1TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customNumericField1TxtBox, "customNumericField1TxtBox");
            customNumericField1TxtBox.Name = "customNumericField1TxtBox";
            customNumericField1TxtBox.ReadOnly = true;
            // 
            // customNumericField2TxtBox
            // 
            customNumericField2TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customNumericField2TxtBox, "customNumericField2TxtBox");
            customNumericField2TxtBox.Name = "customNumericField2TxtBox";
            customNumericField2TxtBox.ReadOnly = true;
            // 
            // groupControl2
            // 
            groupControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl2.Appearance.BackColor")));
            groupControl2.Appearance.Options.UseBackColor = true;
            groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl2.Controls.Add(customTextField1TxtBox);
            groupControl2.Controls.Add(customTextField2TxtBox);
            groupControl2.Controls.Add(customTextField3TxtBox);
            groupControl2.Controls.Add(customTextField4TxtBox);
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Name = "groupControl2";
            // 
            // customTextField1TxtBox
            // 
            customTextField1TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField1TxtBox, "customTextField1TxtBox");
            customTextField1TxtBox.Name = "customTextField1TxtBox";
            customTextField1TxtBox.ReadOnly = true;
            // 
            // customTextField2TxtBox
            // 
            customTextField2TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField2TxtBox, "customTextField2TxtBox");
            customTextField2TxtBox.Name = "customTextField2TxtBox";
            customTextField2TxtBox.ReadOnly = true;
            // 
            // customTextField3TxtBox
            // 
            customTextField3TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField3TxtBox, "customTextField3TxtBox");
            customTextField3TxtBox.Name = "customTextField3TxtBox";
            customTextField3TxtBox.ReadOnly = true;
            // 
            // customTextField4TxtBox
            // 
            customTextField4TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField4TxtBox, "customTextField4TxtBox");
            customTextField4TxtBox.Name = "customTextField4TxtBox";
            customTextField4TxtBox.ReadOnly = true;
            miscTabPage.Controls.Add(orderSourceIDLabel);
            miscTabPage.Controls.Add(customerAccountLabel);
            miscTabPage.Controls.Add(orderSourceLabel);
            miscTabPage.Controls.Add(orderAvancedTaxLabel);
            miscTabPage.Controls.Add(orderViaWSLabel);
            miscTabPage.Name = "miscTabPage";
            resources.ApplyResources(miscTabPage, "miscTabPage");

            // orderSourceIDLabel
            orderSourceIDLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(orderSourceIDLabel, "orderSourceIDLabel");
            orderSourceIDLabel.Name = "orderSourceIDLabel";

            // customerAccountLabel
            customerAccountLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(customerAccountLabel, "customerAccountLabel");
            customerAccountLabel.Name = "customerAccountLabel";

            // orderSourceLabel
            orderSourceLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(orderSourceLabel, "orderSourceLabel");
            orderSourceLabel.Name = "orderSourceLabel";

            // orderAvancedTaxLabel
            resources.ApplyResources(orderAvancedTaxLabel, "orderAvancedTaxLabel");
            orderAvancedTaxLabel.ForeColor = System.Drawing.Color.Blue;
            orderAvancedTaxLabel.Name = "orderAvancedTaxLabel";

            // orderViaWSLabel
            resources.ApplyResources(orderViaWSLabel, "orderViaWSLabel");
            orderViaWSLabel.ForeColor = System.Drawing.Color.Blue;
            orderViaWSLabel.Name = "orderViaWSLabel";
            // 
            // orderContextMenuStrip
            // 
            this.orderContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.orderContextMenuStrip.Name = "orderContextMenuStrip";
            this.orderContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.orderContextMenuStrip_Opening);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = Ox.DataPlug.Application.Resources.SR.DeleteSalesOrder;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // ordersTableAdapter
            // 
            this.ordersTableAdapter.ClearBeforeFill = true;
            // 
            // ordersTaxDetailTableAdapter
            // 
            this.ordersTaxDetailTableAdapter.ClearBeforeFill = true;
            // 
            // orderProgressStateLogTableAdapter
            // 
            this.orderProgressStateLogTableAdapter.ClearBeforeFill = true;
            // 
            // ordersDetailTableAdapter
            // 
            this.ordersDetailTableAdapter.ClearBeforeFill = true;
            // 
            // ordersDetailTableAdapterBindingSource
            // 
            this.ordersDetailTableAdapterBindingSource.DataSource = typeof(Ox.DataPlug.Application.DataSet.OrderDetailDataSetTableAdapters.OrdersDetailTableAdapter);
            // 
            // OrderUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.splitContainer1);
            this.Name = "QuotationUserControl";
            this.Size = new System.Drawing.Size(900, 600);
            this.Load += new System.EventHandler(this.OrderUserControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.searchLabel.ResumeLayout(false);
            this.flpAdditionnalFilter.ResumeLayout(false);
            this.flpAdditionnalFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.orderDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemDateEdit1.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quotationDetailTabPage)).EndInit();
            this.quotationDetailTabPage.ResumeLayout(false);
            this.quotationDetailTabPage.PerformLayout();
            this.totalTabPage.ResumeLayout(false);
            this.totalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalWeightCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingVATRateCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingVATAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalTaxCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.discountRateCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATExcCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATIncCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.amountTaxesVATAmountCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subTotalCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subtotalDiscountedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingPriceVATExcludedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingPriceVATIncludedCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.totalCalcEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.miroVanGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersTaxDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTaxDetailDataSet)).EndInit();
            this.detailTabPage.ResumeLayout(false);
            this.detailTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ordersDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.mainInformationAddressPage.ResumeLayout(false);
            this.mainInformationAddressPage.PerformLayout();
            this.billingAddressTabPage.ResumeLayout(false);
            this.billingAddressTabPage.PerformLayout();
            this.shippingAddressPage.ResumeLayout(false);
            this.shippingAddressPage.PerformLayout();
            this.instructionsTabPage.ResumeLayout(false);
            this.instructionsTabPage.PerformLayout();
            this.oxGroupBox1.ResumeLayout(false);
            this.instructionsGroupBox.ResumeLayout(false);
            this.instructionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogDataSet)).EndInit();
            this.CustomFieldsTabPage.ResumeLayout(false);
            this.CustomFieldsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            this.miscTabPage.ResumeLayout(false);
            this.miscTabPage.PerformLayout();
            this.orderContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ordersDetailTableAdapterBindingSource)).EndInit();
            // 
            // quotation columns
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPaymentFeesTaxExc,
            this.colPaymentFeesTaxInc,
            this.colPaymentFeesTaxRate,
            this.colPaymentFeesVATAmount,
            this.colExportDocumentID,
            this.colFiscalCode,
            this.colFollowUp,
            this.colShippingAddrLabel,
            this.colShippingStateName,
            this.colShippingTitle,
            this.colShippingUserAddressID,
            this.colSourceOrderID,
            this.colSourceTypeID,
            this.colCurrencyISOCode,
            this.colCustomFieldDate,
            this.colCustomFieldNumeric1,
            this.colCustomFieldNumeric2,
            this.colCustomFieldText1,
            this.colCustomFieldText2,
            this.colCustomFieldText3,
            this.colCustomFieldText4,
            this.colBillingStateName,
            this.colBillingTitle});
            this.colPaymentFeesTaxExc.Caption = "Frais de paiement HT";
            this.colPaymentFeesTaxExc.FieldName = "PaymentFeesTaxExc";
            this.colPaymentFeesTaxExc.Name = "colPaymentFeesTaxExc";
            this.colPaymentFeesTaxInc.Caption = "Frais de paiement TTC";
            this.colPaymentFeesTaxInc.FieldName = "PaymentFeesTaxInc";
            this.colPaymentFeesTaxInc.Name = "colPaymentFeesTaxInc";
            this.colPaymentFeesTaxRate.Caption = "Taux de TVA du paiement";
            this.colPaymentFeesTaxRate.FieldName = "PaymentFeesTaxRate";
            this.colPaymentFeesTaxRate.Name = "colPaymentFeesTaxRate";
            this.colPaymentFeesVATAmount.Caption = "TVA des frais de paiement";
            this.colPaymentFeesVATAmount.FieldName = "PaymentFeesVATAmount";
            this.colPaymentFeesVATAmount.Name = "colPaymentFeesVATAmount";
            this.colExportDocumentID.Caption = "Identifiant externe du document";
            this.colExportDocumentID.FieldName = "ExportDocumentID";
            this.colExportDocumentID.Name = "colExportDocumentID";
            this.colFiscalCode.Caption = "Code fiscal";
            this.colFiscalCode.FieldName = "FiscalCode";
            this.colFiscalCode.Name = "colFiscalCode";
            this.colFollowUp.Caption = "Relance";
            this.colFollowUp.FieldName = "FollowUp";
            this.colFollowUp.Name = "colFollowUp";
            this.colShippingAddrLabel.Caption = "Libellé de l'adresse (livraison)";
            this.colShippingAddrLabel.FieldName = "ShippingAddrLabel";
            this.colShippingAddrLabel.Name = "colShippingAddrLabel";
            this.colShippingStateName.Caption = "Nom de l'état (livraison)";
            this.colShippingStateName.FieldName = "ShippingStateName";
            this.colShippingStateName.Name = "colShippingStateName";
            this.colShippingTitle.Caption = "Civilité (livraison)";
            this.colShippingTitle.FieldName = "ShippingTitle";
            this.colShippingTitle.Name = "colShippingTitle";
            this.colShippingUserAddressID.Caption = "ID de l'adresse (livraison)";
            this.colShippingUserAddressID.FieldName = "ShippingUserAddressID";
            this.colShippingUserAddressID.Name = "colShippingUserAddressID";
            this.colSourceOrderID.Caption = "Identifiant d'origine";
            this.colSourceOrderID.FieldName = "SourceOrderID";
            this.colSourceOrderID.Name = "colSourceOrderID";
            this.colSourceTypeID.Caption = "Source du devis";
            this.colSourceTypeID.FieldName = "SourceTypeID";
            this.colSourceTypeID.Name = "colSourceTypeID";
            this.colCurrencyISOCode.Caption = "Devise";
            this.colCurrencyISOCode.FieldName = "CurrencyISOCode";
            this.colCurrencyISOCode.Name = "colCurrencyISOCode";
            this.colCustomFieldDate.Caption = "Champ date";
            this.colCustomFieldDate.FieldName = "CustomFieldDate";
            this.colCustomFieldDate.Name = "colCustomFieldDate";
            this.colCustomFieldNumeric1.Caption = "Champ numérique 1";
            this.colCustomFieldNumeric1.FieldName = "CustomFieldNumeric1";
            this.colCustomFieldNumeric1.Name = "colCustomFieldNumeric1";
            this.colCustomFieldNumeric2.Caption = "Champ numérique 2";
            this.colCustomFieldNumeric2.FieldName = "CustomFieldNumeric2";
            this.colCustomFieldNumeric2.Name = "colCustomFieldNumeric2";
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
            this.colBillingStateName.Caption = "Nom de l'état (facturation)";
            this.colBillingStateName.FieldName = "BillingStateName";
            this.colBillingStateName.Name = "colBillingStateName";
            this.colBillingTitle.Caption = "Civilité (facturation)";
            this.colBillingTitle.FieldName = "BillingTitle";
            this.colBillingTitle.Name = "colBillingTitle";
            this.ResumeLayout(false);
        
        }

        #endregion
    }
}
