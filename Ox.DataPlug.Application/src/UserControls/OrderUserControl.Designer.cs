using DordeVel.UI.CommonControls;

namespace Ox.DataPlug.Application.UserControls
{
    partial class OrderUserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderUserControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.searchLabel = new System.Windows.Forms.GroupBox();
            this.searchTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.flpAdditionnalFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.filterExportOrdersCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.filterTransfertOrdersCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.filterIncompleteSyncEBP = new DordeVel.UI.CommonControls.OxCheckBox();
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
            this.orderDetailTabPage = new DevExpress.XtraTab.XtraTabControl();
            this.totalTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.totalWeightCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.oxLabel12 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingVATRateCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.paymentFeesVATRateCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.loyaltyPointsUsedCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.loyaltyPointsEarnedCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.paymentFeesVATAmountCalcEdit = new DevExpress.XtraEditors.CalcEdit();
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
            this.paymentFeesVATExcludedCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.paymentFeesVATIncludedCalcEdit = new DevExpress.XtraEditors.CalcEdit();
            this.paymentFeesTaxDetailsButton = new DordeVel.UI.CommonControls.OxButton();
            this.shippingTaxDetailsButton = new DordeVel.UI.CommonControls.OxButton();
            this.amountTaxesVATAmountLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.amountTaxesVATIncLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.amountTaxesVATExcLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel25 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel22 = new DordeVel.UI.CommonControls.OxLabel();
            this.cashOnDeliveryCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.paymentFeesTaxLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel24 = new DordeVel.UI.CommonControls.OxLabel();
            this.paymentFeesLabel = new DordeVel.UI.CommonControls.OxLabel();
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
            this.colDimensionHeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimensionLength = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDimensionWidth = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colWeight = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainInformationAddressPage = new DevExpress.XtraTab.XtraTabPage();
            this.shippingParam2TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel34 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingParam1TextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel33 = new DordeVel.UI.CommonControls.OxLabel();
            this.commentTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel32 = new DordeVel.UI.CommonControls.OxLabel();
            this.customerCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel31 = new DordeVel.UI.CommonControls.OxLabel();
            this.shippingMethodTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel14 = new DordeVel.UI.CommonControls.OxLabel();
            this.NAFCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.legalFormTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel27 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel28 = new DordeVel.UI.CommonControls.OxLabel();
            this.userTypologyLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.checkNumberTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.checkNumberLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.exportDocumentTransformationDateTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.exportDocumentTransformationDateLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.currentDocumentTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.currentDocumentLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.salesRepresentativeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel21 = new DordeVel.UI.CommonControls.OxLabel();
            this.currentDocumentStatusTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.currentDocumentStatusLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.currentDocumentTypeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.exportDocumentTypeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.pointOfSaleTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel19 = new DordeVel.UI.CommonControls.OxLabel();
            this.deliveryDateTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel17 = new DordeVel.UI.CommonControls.OxLabel();
            this.invoiceNoTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel16 = new DordeVel.UI.CommonControls.OxLabel();
            this.invoiceDateTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel15 = new DordeVel.UI.CommonControls.OxLabel();
            this.fiscalCodeTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.fiscalCodeLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.exportDocumentIDTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.titleTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.TitleLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.paymentNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel11 = new DordeVel.UI.CommonControls.OxLabel();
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
            this.giftCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
            this.oxGroupBox2 = new DordeVel.UI.CommonControls.OxGroupBox();
            this.giftTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxGroupBox1 = new DordeVel.UI.CommonControls.OxGroupBox();
            this.shippingInfoTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.instructionsGroupBox = new DordeVel.UI.CommonControls.OxGroupBox();
            this.instructionsTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.ProgressStatesHistoryTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.orderProgressStateLogDataGridView = new DevExpress.XtraGrid.GridControl();
            this.orderProgressStateLogBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderProgressStateLogDataSet = new Ox.DataPlug.Application.DataSet.OrderProgressStateLogDataSet();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAccountsID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgressStateID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colProgressStateCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPublish = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendEmail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSendSMS = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUpdateOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldName1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldValue1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldName2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldValue2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldName3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldValue3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldName4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldValue4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldName5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colReplaceFieldValue5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRulesOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAttachedFileName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.colCreated2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModified2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSentToValnetia2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValnetiaID2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAppID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLockOrder = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colOrderProgressStatesLogID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRulesOrder1 = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.orderViaChannelPilotSolutionsLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderSourceIDLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.customerAccountLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderSourceLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderAvancedTaxLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderShippedLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.orderViaWSLabel = new DordeVel.UI.CommonControls.OxLabel();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.trackingURLHyperLinkEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.trackingNumberReturnTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel30 = new DordeVel.UI.CommonControls.OxLabel();
            this.transporterNameTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel29 = new DordeVel.UI.CommonControls.OxLabel();
            this.oxLabel26 = new DordeVel.UI.CommonControls.OxLabel();
            this.trackingNumberTextBox = new DordeVel.UI.CommonControls.OxTextBox();
            this.oxLabel23 = new DordeVel.UI.CommonControls.OxLabel();
            this.ProgressStateCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Publish = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.SendEmail = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.UpdateOrder = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.LockOrder = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AttachedFileName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ReplaceFieldName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldValue1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldValue2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldName3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldValue3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldName4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldValue4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldName5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReplaceFieldValue5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Uploaded = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.orderDetailTabPage)).BeginInit();
            this.orderDetailTabPage.SuspendLayout();
            this.totalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.totalWeightCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shippingVATRateCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATRateCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyPointsUsedCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loyaltyPointsEarnedCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATAmountCalcEdit.Properties)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATExcludedCalcEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFeesVATIncludedCalcEdit.Properties)).BeginInit();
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
            this.oxGroupBox2.SuspendLayout();
            this.oxGroupBox1.SuspendLayout();
            this.instructionsGroupBox.SuspendLayout();
            this.ProgressStatesHistoryTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderProgressStateLogDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit)).BeginInit();
            this.CustomFieldsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            this.miscTabPage.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackingURLHyperLinkEdit.Properties)).BeginInit();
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
            this.splitContainer1.Panel2.Controls.Add(this.orderDetailTabPage);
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
            this.flpAdditionnalFilter.Controls.Add(this.filterTransfertOrdersCheckBox);
            this.flpAdditionnalFilter.Controls.Add(this.filterIncompleteSyncEBP);
            this.flpAdditionnalFilter.Name = "flpAdditionnalFilter";
            // 
            // filterExportOrdersCheckBox
            // 
            resources.ApplyResources(this.filterExportOrdersCheckBox, "filterExportOrdersCheckBox");
            this.filterExportOrdersCheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.filterExportOrdersCheckBox.Name = "filterExportOrdersCheckBox";
            this.filterExportOrdersCheckBox.UseVisualStyleBackColor = false;
            this.filterExportOrdersCheckBox.CheckedChanged += new System.EventHandler(this.filterExportOrdersCheckBox_CheckedChanged);
            // 
            // filterTransfertOrdersCheckBox
            // 
            resources.ApplyResources(this.filterTransfertOrdersCheckBox, "filterTransfertOrdersCheckBox");
            this.filterTransfertOrdersCheckBox.BackColor = System.Drawing.SystemColors.Window;
            this.flpAdditionnalFilter.SetFlowBreak(this.filterTransfertOrdersCheckBox, true);
            this.filterTransfertOrdersCheckBox.Name = "filterTransfertOrdersCheckBox";
            this.filterTransfertOrdersCheckBox.UseVisualStyleBackColor = false;
            this.filterTransfertOrdersCheckBox.CheckedChanged += new System.EventHandler(this.filterTransfertOrdersCheckBox_CheckedChanged);
            // 
            // filterIncompleteSyncEBP
            // 
            resources.ApplyResources(this.filterIncompleteSyncEBP, "filterIncompleteSyncEBP");
            this.filterIncompleteSyncEBP.Name = "filterIncompleteSyncEBP";
            this.filterIncompleteSyncEBP.UseVisualStyleBackColor = false;
            this.filterIncompleteSyncEBP.CheckedChanged += new System.EventHandler(this.filterIncompleteSyncEBP_CheckedChanged);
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
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
