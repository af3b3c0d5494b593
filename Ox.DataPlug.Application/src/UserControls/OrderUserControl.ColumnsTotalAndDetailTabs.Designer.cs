namespace Ox.DataPlug.Application.UserControls
{
    partial class OrderUserControl
    {
        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderUserControl));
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
            // orderDetailTabPage
            // 
            resources.ApplyResources(this.orderDetailTabPage, "orderDetailTabPage");
            this.orderDetailTabPage.Name = "orderDetailTabPage";
            this.orderDetailTabPage.SelectedTabPage = this.totalTabPage;
            this.orderDetailTabPage.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.detailTabPage,
            this.totalTabPage,
            this.mainInformationAddressPage,
            this.billingAddressTabPage,
            this.shippingAddressPage,
            this.instructionsTabPage,
            this.ProgressStatesHistoryTabPage,
            this.CustomFieldsTabPage,
            this.miscTabPage,
            this.xtraTabPage1});
            // 
            // totalTabPage
            // 
            this.totalTabPage.Controls.Add(this.totalWeightCalcEdit);
            this.totalTabPage.Controls.Add(this.oxLabel12);
            this.totalTabPage.Controls.Add(this.shippingVATRateCalcEdit);
            this.totalTabPage.Controls.Add(this.paymentFeesVATRateCalcEdit);
            this.totalTabPage.Controls.Add(this.loyaltyPointsUsedCalcEdit);
            this.totalTabPage.Controls.Add(this.loyaltyPointsEarnedCalcEdit);
            this.totalTabPage.Controls.Add(this.paymentFeesVATAmountCalcEdit);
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
            this.totalTabPage.Controls.Add(this.paymentFeesVATExcludedCalcEdit);
            this.totalTabPage.Controls.Add(this.paymentFeesVATIncludedCalcEdit);
            this.totalTabPage.Controls.Add(this.paymentFeesTaxDetailsButton);
            this.totalTabPage.Controls.Add(this.shippingTaxDetailsButton);
            this.totalTabPage.Controls.Add(this.amountTaxesVATAmountLabel);
            this.totalTabPage.Controls.Add(this.amountTaxesVATIncLabel);
            this.totalTabPage.Controls.Add(this.amountTaxesVATExcLabel);
            this.totalTabPage.Controls.Add(this.oxLabel25);
            this.totalTabPage.Controls.Add(this.oxLabel22);
            this.totalTabPage.Controls.Add(this.cashOnDeliveryCheckBox);
            this.totalTabPage.Controls.Add(this.paymentFeesTaxLabel);
            this.totalTabPage.Controls.Add(this.oxLabel24);
            this.totalTabPage.Controls.Add(this.paymentFeesLabel);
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
            // paymentFeesVATRateCalcEdit
            // 
            resources.ApplyResources(this.paymentFeesVATRateCalcEdit, "paymentFeesVATRateCalcEdit");
            this.paymentFeesVATRateCalcEdit.Name = "paymentFeesVATRateCalcEdit";
            this.paymentFeesVATRateCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("paymentFeesVATRateCalcEdit.Properties.Buttons"))))});
            this.paymentFeesVATRateCalcEdit.Properties.ReadOnly = true;
            // 
            // loyaltyPointsUsedCalcEdit
            // 
            resources.ApplyResources(this.loyaltyPointsUsedCalcEdit, "loyaltyPointsUsedCalcEdit");
            this.loyaltyPointsUsedCalcEdit.Name = "loyaltyPointsUsedCalcEdit";
            this.loyaltyPointsUsedCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("loyaltyPointsUsedCalcEdit.Properties.Buttons"))))});
            this.loyaltyPointsUsedCalcEdit.Properties.Precision = 0;
            this.loyaltyPointsUsedCalcEdit.Properties.ReadOnly = true;
            // 
            // loyaltyPointsEarnedCalcEdit
            // 
            resources.ApplyResources(this.loyaltyPointsEarnedCalcEdit, "loyaltyPointsEarnedCalcEdit");
            this.loyaltyPointsEarnedCalcEdit.Name = "loyaltyPointsEarnedCalcEdit";
            this.loyaltyPointsEarnedCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("loyaltyPointsEarnedCalcEdit.Properties.Buttons"))))});
            this.loyaltyPointsEarnedCalcEdit.Properties.Precision = 0;
            this.loyaltyPointsEarnedCalcEdit.Properties.ReadOnly = true;
            // 
            // paymentFeesVATAmountCalcEdit
            // 
            resources.ApplyResources(this.paymentFeesVATAmountCalcEdit, "paymentFeesVATAmountCalcEdit");
            this.paymentFeesVATAmountCalcEdit.Name = "paymentFeesVATAmountCalcEdit";
            this.paymentFeesVATAmountCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("paymentFeesVATAmountCalcEdit.Properties.Buttons"))))});
            this.paymentFeesVATAmountCalcEdit.Properties.ReadOnly = true;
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
            // paymentFeesVATExcludedCalcEdit
            // 
            resources.ApplyResources(this.paymentFeesVATExcludedCalcEdit, "paymentFeesVATExcludedCalcEdit");
            this.paymentFeesVATExcludedCalcEdit.Name = "paymentFeesVATExcludedCalcEdit";
            this.paymentFeesVATExcludedCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("paymentFeesVATExcludedCalcEdit.Properties.Buttons"))))});
            this.paymentFeesVATExcludedCalcEdit.Properties.ReadOnly = true;
            // 
            // paymentFeesVATIncludedCalcEdit
            // 
            resources.ApplyResources(this.paymentFeesVATIncludedCalcEdit, "paymentFeesVATIncludedCalcEdit");
            this.paymentFeesVATIncludedCalcEdit.Name = "paymentFeesVATIncludedCalcEdit";
            this.paymentFeesVATIncludedCalcEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("paymentFeesVATIncludedCalcEdit.Properties.Buttons"))))});
            this.paymentFeesVATIncludedCalcEdit.Properties.ReadOnly = true;
            // 
            // paymentFeesTaxDetailsButton
            // 
            this.paymentFeesTaxDetailsButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            resources.ApplyResources(this.paymentFeesTaxDetailsButton, "paymentFeesTaxDetailsButton");
            this.paymentFeesTaxDetailsButton.Name = "paymentFeesTaxDetailsButton";
            this.paymentFeesTaxDetailsButton.UseVisualStyleBackColor = false;
            this.paymentFeesTaxDetailsButton.Click += new System.EventHandler(this.paymentFeesTaxDetailsButton_Click);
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
            // oxLabel25
            // 
            resources.ApplyResources(this.oxLabel25, "oxLabel25");
            this.oxLabel25.Name = "oxLabel25";
            // 
            // oxLabel22
            // 
            resources.ApplyResources(this.oxLabel22, "oxLabel22");
            this.oxLabel22.Name = "oxLabel22";
            // 
            // cashOnDeliveryCheckBox
            // 
            resources.ApplyResources(this.cashOnDeliveryCheckBox, "cashOnDeliveryCheckBox");
            this.cashOnDeliveryCheckBox.Name = "cashOnDeliveryCheckBox";
            this.cashOnDeliveryCheckBox.UseVisualStyleBackColor = true;
            // 
            // paymentFeesTaxLabel
            // 
            resources.ApplyResources(this.paymentFeesTaxLabel, "paymentFeesTaxLabel");
            this.paymentFeesTaxLabel.Name = "paymentFeesTaxLabel";
            // 
            // oxLabel24
            // 
            resources.ApplyResources(this.oxLabel24, "oxLabel24");
            this.oxLabel24.Name = "oxLabel24";
            // 
            // paymentFeesLabel
            // 
            resources.ApplyResources(this.paymentFeesLabel, "paymentFeesLabel");
            this.paymentFeesLabel.Name = "paymentFeesLabel";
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
            this.colItemDeliveryDate,
            this.colDimensionHeight,
            this.colDimensionLength,
            this.colDimensionWidth,
            this.colWeight});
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
            // 
            // colDimensionHeight
            // 
            resources.ApplyResources(this.colDimensionHeight, "colDimensionHeight");
            this.colDimensionHeight.FieldName = "DimensionHeight";
            this.colDimensionHeight.Name = "colDimensionHeight";
            // 
            // colDimensionLength
            // 
            resources.ApplyResources(this.colDimensionLength, "colDimensionLength");
            this.colDimensionLength.FieldName = "DimensionLength";
            this.colDimensionLength.Name = "colDimensionLength";
            // 
            // colDimensionWidth
            // 
            resources.ApplyResources(this.colDimensionWidth, "colDimensionWidth");
            this.colDimensionWidth.FieldName = "DimensionWidth";
            this.colDimensionWidth.Name = "colDimensionWidth";
            // 
            // colWeight
            // 
            resources.ApplyResources(this.colWeight, "colWeight");
            this.colWeight.FieldName = "Weight";
            this.colWeight.Name = "colWeight";
            // 
            // mainInformationAddressPage
            // 
            this.mainInformationAddressPage.Controls.Add(this.shippingParam2TextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel34);
            this.mainInformationAddressPage.Controls.Add(this.shippingParam1TextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel33);
            this.mainInformationAddressPage.Controls.Add(this.commentTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel32);
            this.mainInformationAddressPage.Controls.Add(this.customerCodeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel31);
            this.mainInformationAddressPage.Controls.Add(this.shippingMethodTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel14);
            this.mainInformationAddressPage.Controls.Add(this.NAFCodeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.legalFormTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel27);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel28);
            this.mainInformationAddressPage.Controls.Add(this.userTypologyLabel);
            this.mainInformationAddressPage.Controls.Add(this.checkNumberTextBox);
            this.mainInformationAddressPage.Controls.Add(this.checkNumberLabel);
            this.mainInformationAddressPage.Controls.Add(this.exportDocumentTransformationDateTextBox);
            this.mainInformationAddressPage.Controls.Add(this.exportDocumentTransformationDateLabel);
            this.mainInformationAddressPage.Controls.Add(this.currentDocumentTextBox);
            this.mainInformationAddressPage.Controls.Add(this.currentDocumentLabel);
            this.mainInformationAddressPage.Controls.Add(this.salesRepresentativeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel21);
            this.mainInformationAddressPage.Controls.Add(this.currentDocumentStatusTextBox);
            this.mainInformationAddressPage.Controls.Add(this.currentDocumentStatusLabel);
            this.mainInformationAddressPage.Controls.Add(this.currentDocumentTypeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.exportDocumentTypeLabel);
            this.mainInformationAddressPage.Controls.Add(this.pointOfSaleTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel19);
            this.mainInformationAddressPage.Controls.Add(this.deliveryDateTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel17);
            this.mainInformationAddressPage.Controls.Add(this.invoiceNoTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel16);
            this.mainInformationAddressPage.Controls.Add(this.invoiceDateTextBox);
            this.mainInformationAddressPage.Controls.Add(this.oxLabel15);
            this.mainInformationAddressPage.Controls.Add(this.fiscalCodeTextBox);
            this.mainInformationAddressPage.Controls.Add(this.fiscalCodeLabel);
            this.mainInformationAddressPage.Controls.Add(this.exportDocumentIDTextBox);
        }
        #endregion
    }
}
