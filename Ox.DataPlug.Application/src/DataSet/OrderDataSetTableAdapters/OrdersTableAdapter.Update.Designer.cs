namespace Ox.DataPlug.Application.DataSet.OrderDataSetTableAdapters {
    public partial class OrdersTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int AccountsID, int ValnetiaID, System.DateTime OrderDate, string EMail, int UserID, string BillingCompany, string BillingAddress, string BillingAddressL1, string BillingAddressL2, string BillingAddressL3, string BillingAddressL4, string BillingCity, string BillingZipCode, string BillingState, string BillingCountryISOCode, string BillingCountryName, string BillingFax, string BillingFirstName, string BillingLastName, string BillingPhone, string BillingCellPhone, string ShippingFirstName, string ShippingLastName, string ShippingCompany, string ShippingAddress, string ShippingAddressL1, string ShippingAddressL2, string ShippingAddressL3, string ShippingAddressL4, string ShippingCity, string ShippingState, string ShippingZipCode, string ShippingCountryISOCode, string ShippingPhone, string ShippingCountryName, string ShippingInfo, string ShippingMethodName, System.Nullable<System.DateTime> LogisticsServiceProviderAccess, string LogisticsServiceProviderInstructions, string PaymentName, System.Nullable<int> PMProcessorCode, string SpecialInstructions, System.Nullable<double> ShippingTaxRate, string SalesRepCode, string Language, string RemoteIPAddr, System.Nullable<int> PaymentStatusCode, System.Nullable<System.DateTime> PaymentStatusLastModified, System.Nullable<double> ShippingVATAmount, System.Nullable<bool> VatIncluded, System.Nullable<bool> EcotaxIncluded, string CompanyVATNumber, System.Nullable<double> SubTotalGrossLines, System.Nullable<double> SubTotalNetLines, System.Nullable<double> GlobalDiscountRate, System.Nullable<double> GlobalDiscountAmount, System.Nullable<double> SubTotalVAT, System.Nullable<double> ShippingPriceTaxExcl, System.Nullable<double> ShippingPriceTaxIncl, System.Nullable<double> EcoTaxAmountTaxIncl, System.Nullable<double> NetAmountDue, string CartCoupon, System.Nullable<int> ProgressStateID, System.DateTime Created, System.DateTime Modified, System.Nullable<System.DateTime> SentToValnetia, string ExportID, string InvoiceID, System.Nullable<System.DateTime> InvoiceDate, string InvoiceFileName, string InternalNote, System.Nullable<double> TotalWeight, System.Nullable<int> ShippingID, System.Nullable<short> ShippingProcessorCode, string ShippingParam1, string ShippingParam2, System.Nullable<System.DateTime> ExportDate, string BillingAddressFloor, string BillingAddressBuilding, string BillingAddressStreet, string BillingAddressOtherInfo, string ShippingAddressFloor, string ShippingAddressBuilding, string ShippingAddressStreet, string ShippingAddressOtherInfo, string FiscalCode, string BillingTitle, string ShippingTitle, System.Nullable<bool> FollowUp, System.Nullable<byte> SourceTypeID, string SourceOrderID, string CurrencyISOCode, System.Nullable<bool> AccountingTransfer, string TrackingNumber, string PointOfSales, System.Nullable<System.DateTime> DateOfDelivery, System.Nullable<System.DateTime> DateOfPicking, string AppID, System.Nullable<bool> Shipped, System.Nullable<int> ExportDocumentTypeID, string ExportDocumentTypeName, System.Nullable<int> ExportDocumentStatusID, string ExportDocumentStatusName, System.Nullable<System.Guid> InternalGUID, System.Nullable<System.Guid> ProcessGUID, string CustomFieldText1, string CustomFieldText2, string CustomFieldText3, string CustomFieldText4, System.Nullable<double> CustomFieldNumeric1, System.Nullable<double> CustomFieldNumeric2, System.Nullable<System.DateTime> CustomFieldDate, System.Nullable<int> ShippingUserAddressID, string ShippingAddrLabel, string ExportDocumentID, System.Nullable<System.DateTime> ExportDocumentTransformationDate, System.Nullable<int> ExportDocumentOriginID, System.Nullable<double> PaymentFeesTaxRate, System.Nullable<double> PaymentFeesTaxExc, System.Nullable<double> PaymentFeesTaxInc, System.Nullable<double> PaymentFeesVATAmount, string BillingStateName, string ShippingStateName, System.Nullable<bool> CashOnDelivery, string PMPTransactionID, System.Nullable<byte> DocType, int Original_ID, int Original_AccountsID, int Original_ValnetiaID, System.DateTime Original_OrderDate, string Original_EMail, int Original_UserID, string Original_BillingCompany, string Original_BillingAddress, string Original_BillingAddressL1, string Original_BillingAddressL2, string Original_BillingAddressL3, string Original_BillingAddressL4, string Original_BillingCity, string Original_BillingZipCode, string Original_BillingState, string Original_BillingCountryISOCode, string Original_BillingCountryName, string Original_BillingFax, string Original_BillingFirstName, string Original_BillingLastName, string Original_BillingPhone, string Original_BillingCellPhone, string Original_ShippingFirstName, string Original_ShippingLastName, string Original_ShippingCompany, string Original_ShippingAddress, string Original_ShippingAddressL1, string Original_ShippingAddressL2, string Original_ShippingAddressL3, string Original_ShippingAddressL4, string Original_ShippingCity, string Original_ShippingState, string Original_ShippingZipCode, string Original_ShippingCountryISOCode, string Original_ShippingPhone, string Original_ShippingCountryName, string Original_ShippingInfo, string Original_ShippingMethodName, System.Nullable<System.DateTime> Original_LogisticsServiceProviderAccess, string Original_LogisticsServiceProviderInstructions, string Original_PaymentName, System.Nullable<int> Original_PMProcessorCode, System.Nullable<double> Original_ShippingTaxRate, string Original_SalesRepCode, string Original_Language, string Original_RemoteIPAddr, System.Nullable<int> Original_PaymentStatusCode, System.Nullable<System.DateTime> Original_PaymentStatusLastModified, System.Nullable<double> Original_ShippingVATAmount, System.Nullable<bool> Original_VatIncluded, System.Nullable<bool> Original_EcotaxIncluded, string Original_CompanyVATNumber, System.Nullable<double> Original_SubTotalGrossLines, System.Nullable<double> Original_SubTotalNetLines, System.Nullable<double> Original_GlobalDiscountRate, System.Nullable<double> Original_GlobalDiscountAmount, System.Nullable<double> Original_SubTotalVAT, System.Nullable<double> Original_ShippingPriceTaxExcl, System.Nullable<double> Original_ShippingPriceTaxIncl, System.Nullable<double> Original_EcoTaxAmountTaxIncl, System.Nullable<double> Original_NetAmountDue, string Original_CartCoupon, System.Nullable<int> Original_ProgressStateID, System.DateTime Original_Created, System.DateTime Original_Modified, System.Nullable<System.DateTime> Original_SentToValnetia, string Original_ExportID, string Original_InvoiceID, System.Nullable<System.DateTime> Original_InvoiceDate, string Original_InvoiceFileName, string Original_InternalNote, System.Nullable<double> Original_TotalWeight, System.Nullable<int> Original_ShippingID, System.Nullable<short> Original_ShippingProcessorCode, string Original_ShippingParam1, string Original_ShippingParam2, System.Nullable<System.DateTime> Original_ExportDate, string Original_BillingAddressFloor, string Original_BillingAddressBuilding, string Original_BillingAddressStreet, string Original_BillingAddressOtherInfo, string Original_ShippingAddressFloor, string Original_ShippingAddressBuilding, string Original_ShippingAddressStreet, string Original_ShippingAddressOtherInfo, string Original_FiscalCode, string Original_BillingTitle, string Original_ShippingTitle, System.Nullable<bool> Original_FollowUp, System.Nullable<byte> Original_SourceTypeID, string Original_SourceOrderID, string Original_CurrencyISOCode, System.Nullable<bool> Original_AccountingTransfer, string Original_TrackingNumber, string Original_PointOfSales, System.Nullable<System.DateTime> Original_DateOfDelivery, System.Nullable<System.DateTime> Original_DateOfPicking, string Original_AppID, System.Nullable<bool> Original_Shipped, System.Nullable<int> Original_ExportDocumentTypeID, string Original_ExportDocumentTypeName, System.Nullable<int> Original_ExportDocumentStatusID, string Original_ExportDocumentStatusName, System.Nullable<System.Guid> Original_InternalGUID, System.Nullable<System.Guid> Original_ProcessGUID, string Original_CustomFieldText1, string Original_CustomFieldText2, string Original_CustomFieldText3, string Original_CustomFieldText4, System.Nullable<double> Original_CustomFieldNumeric1, System.Nullable<double> Original_CustomFieldNumeric2, System.Nullable<System.DateTime> Original_CustomFieldDate, System.Nullable<int> Original_ShippingUserAddressID, string Original_ShippingAddrLabel, string Original_ExportDocumentID, System.Nullable<System.DateTime> Original_ExportDocumentTransformationDate, System.Nullable<int> Original_ExportDocumentOriginID, System.Nullable<double> Original_PaymentFeesTaxRate, System.Nullable<double> Original_PaymentFeesTaxExc, System.Nullable<double> Original_PaymentFeesTaxInc, System.Nullable<double> Original_PaymentFeesVATAmount, string Original_BillingStateName, string Original_ShippingStateName, System.Nullable<bool> Original_CashOnDelivery, string Original_PMPTransactionID, System.Nullable<byte> Original_DocType, int ID) {
            this.Adapter.UpdateCommand.Parameters[0].Value = ((int)(AccountsID));
            this.Adapter.UpdateCommand.Parameters[1].Value = ((int)(ValnetiaID));
            this.Adapter.UpdateCommand.Parameters[2].Value = ((System.DateTime)(OrderDate));
            if ((EMail == null)) {
                throw new global::System.ArgumentNullException("EMail");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(EMail));
            }
            this.Adapter.UpdateCommand.Parameters[4].Value = ((int)(UserID));
            if ((BillingCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((string)(BillingCompany));
            }
            if ((BillingAddress == null)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((string)(BillingAddress));
            }
            if ((BillingAddressL1 == null)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((string)(BillingAddressL1));
            }
            if ((BillingAddressL2 == null)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((string)(BillingAddressL2));
            }
            if ((BillingAddressL3 == null)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((string)(BillingAddressL3));
            }
            if ((BillingAddressL4 == null)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((string)(BillingAddressL4));
            }
            if ((BillingCity == null)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((string)(BillingCity));
            }
            if ((BillingZipCode == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(BillingZipCode));
            }
            if ((BillingState == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(BillingState));
            }
            if ((BillingCountryISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((string)(BillingCountryISOCode));
            }
            if ((BillingCountryName == null)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((string)(BillingCountryName));
            }
            if ((BillingFax == null)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((string)(BillingFax));
            }
            if ((BillingFirstName == null)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((string)(BillingFirstName));
            }
            if ((BillingLastName == null)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((string)(BillingLastName));
            }
            if ((BillingPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((string)(BillingPhone));
            }
            if ((BillingCellPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((string)(BillingCellPhone));
            }
            if ((ShippingFirstName == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(ShippingFirstName));
            }
            if ((ShippingLastName == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(ShippingLastName));
            }
            if ((ShippingCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((string)(ShippingCompany));
            }
            if ((ShippingAddress == null)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((string)(ShippingAddress));
            }
            if ((ShippingAddressL1 == null)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((string)(ShippingAddressL1));
            }
            if ((ShippingAddressL2 == null)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((string)(ShippingAddressL2));
            }
            if ((ShippingAddressL3 == null)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((string)(ShippingAddressL3));
            }
            if ((ShippingAddressL4 == null)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((string)(ShippingAddressL4));
            }
            if ((ShippingCity == null)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((string)(ShippingCity));
            }
            if ((ShippingState == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(ShippingState));
            }
            if ((ShippingZipCode == null)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((string)(ShippingZipCode));
            }
            if ((ShippingCountryISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(ShippingCountryISOCode));
            }
            if ((ShippingPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(ShippingPhone));
            }
            if ((ShippingCountryName == null)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((string)(ShippingCountryName));
            }
            if ((ShippingInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((string)(ShippingInfo));
            }
            if ((ShippingMethodName == null)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((string)(ShippingMethodName));
            }
            if ((LogisticsServiceProviderAccess.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((System.DateTime)(LogisticsServiceProviderAccess.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((LogisticsServiceProviderInstructions == null)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((string)(LogisticsServiceProviderInstructions));
            }
            if ((PaymentName == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(PaymentName));
            }
            if ((PMProcessorCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((int)(PMProcessorCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((SpecialInstructions == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(SpecialInstructions));
            }
            if ((ShippingTaxRate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((double)(ShippingTaxRate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((SalesRepCode == null)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((string)(SalesRepCode));
            }
            if ((Language == null)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(Language));
            }
            if ((RemoteIPAddr == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(RemoteIPAddr));
            }
            if ((PaymentStatusCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((int)(PaymentStatusCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((PaymentStatusLastModified.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((System.DateTime)(PaymentStatusLastModified.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((ShippingVATAmount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((double)(ShippingVATAmount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((VatIncluded.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((bool)(VatIncluded.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((EcotaxIncluded.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((bool)(EcotaxIncluded.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((CompanyVATNumber == null)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((string)(CompanyVATNumber));
            }
            if ((SubTotalGrossLines.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((double)(SubTotalGrossLines.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((SubTotalNetLines.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((double)(SubTotalNetLines.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((GlobalDiscountRate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((double)(GlobalDiscountRate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((GlobalDiscountAmount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((double)(GlobalDiscountAmount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((SubTotalVAT.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((double)(SubTotalVAT.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((ShippingPriceTaxExcl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((double)(ShippingPriceTaxExcl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((ShippingPriceTaxIncl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((double)(ShippingPriceTaxIncl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((EcoTaxAmountTaxIncl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((double)(EcoTaxAmountTaxIncl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((NetAmountDue.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((double)(NetAmountDue.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((CartCoupon == null)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((string)(CartCoupon));
            }
            if ((ProgressStateID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((int)(ProgressStateID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[63].Value = ((System.DateTime)(Created));
            this.Adapter.UpdateCommand.Parameters[64].Value = ((System.DateTime)(Modified));
            if ((SentToValnetia.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((System.DateTime)(SentToValnetia.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((ExportID == null)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(ExportID));
            }
            if ((InvoiceID == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(InvoiceID));
            }
            if ((InvoiceDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((System.DateTime)(InvoiceDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((InvoiceFileName == null)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((string)(InvoiceFileName));
            }
            if ((InternalNote == null)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(InternalNote));
            }
            if ((TotalWeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((double)(TotalWeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((ShippingID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((int)(ShippingID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((ShippingProcessorCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((short)(ShippingProcessorCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((ShippingParam1 == null)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(ShippingParam1));
            }
            if ((ShippingParam2 == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(ShippingParam2));
            }
            if ((ExportDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((System.DateTime)(ExportDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((BillingAddressFloor == null)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((string)(BillingAddressFloor));
            }
            if ((BillingAddressBuilding == null)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(BillingAddressBuilding));
            }
            if ((BillingAddressStreet == null)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((string)(BillingAddressStreet));
            }
            if ((BillingAddressOtherInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((string)(BillingAddressOtherInfo));
            }
            if ((ShippingAddressFloor == null)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((string)(ShippingAddressFloor));
            }
            if ((ShippingAddressBuilding == null)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((string)(ShippingAddressBuilding));
            }
            if ((ShippingAddressStreet == null)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((string)(ShippingAddressStreet));
            }
            if ((ShippingAddressOtherInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((string)(ShippingAddressOtherInfo));
            }
            if ((FiscalCode == null)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(FiscalCode));
            }
            if ((BillingTitle == null)) {
                this.Adapter.UpdateCommand.Parameters[86].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[86].Value = ((string)(BillingTitle));
            }
            if ((ShippingTitle == null)) {
                this.Adapter.UpdateCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((string)(ShippingTitle));
            }
            if ((FollowUp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((bool)(FollowUp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((SourceTypeID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((byte)(SourceTypeID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((SourceOrderID == null)) {
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[90].Value = ((string)(SourceOrderID));
            }
            if ((CurrencyISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((string)(CurrencyISOCode));
            }
            if ((AccountingTransfer.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[92].Value = ((bool)(AccountingTransfer.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((TrackingNumber == null)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((string)(TrackingNumber));
            }
            if ((PointOfSales == null)) {
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[94].Value = ((string)(PointOfSales));
            }
            if ((DateOfDelivery.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((System.DateTime)(DateOfDelivery.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            if ((DateOfPicking.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[96].Value = ((System.DateTime)(DateOfPicking.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((AppID == null)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((string)(AppID));
            }
            if ((Shipped.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[98].Value = ((bool)(Shipped.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentTypeID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((int)(ExportDocumentTypeID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentTypeName == null)) {
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[100].Value = ((string)(ExportDocumentTypeName));
            }
            if ((ExportDocumentStatusID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((int)(ExportDocumentStatusID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentStatusName == null)) {
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[102].Value = ((string)(ExportDocumentStatusName));
            }
            if ((InternalGUID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((System.Guid)(InternalGUID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            if ((ProcessGUID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[104].Value = ((System.Guid)(ProcessGUID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((CustomFieldText1 == null)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((string)(CustomFieldText1));
            }
            if ((CustomFieldText2 == null)) {
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[106].Value = ((string)(CustomFieldText2));
            }
            if ((CustomFieldText3 == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((string)(CustomFieldText3));
            }
            if ((CustomFieldText4 == null)) {
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(CustomFieldText4));
            }
            if ((CustomFieldNumeric1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((double)(CustomFieldNumeric1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            if ((CustomFieldNumeric2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[110].Value = ((double)(CustomFieldNumeric2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            if ((CustomFieldDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((System.DateTime)(CustomFieldDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((ShippingUserAddressID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[112].Value = ((int)(ShippingUserAddressID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            if ((ShippingAddrLabel == null)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((string)(ShippingAddrLabel));
            }
            if ((ExportDocumentID == null)) {
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[114].Value = ((string)(ExportDocumentID));
            }
            if ((ExportDocumentTransformationDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((System.DateTime)(ExportDocumentTransformationDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentOriginID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[116].Value = ((int)(ExportDocumentOriginID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesTaxRate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((double)(PaymentFeesTaxRate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesTaxExc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[118].Value = ((double)(PaymentFeesTaxExc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesTaxInc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((double)(PaymentFeesTaxInc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesVATAmount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[120].Value = ((double)(PaymentFeesVATAmount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((BillingStateName == null)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((string)(BillingStateName));
            }
            if ((ShippingStateName == null)) {
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[122].Value = ((string)(ShippingStateName));
            }
            if ((CashOnDelivery.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((bool)(CashOnDelivery.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            if ((PMPTransactionID == null)) {
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[124].Value = ((string)(PMPTransactionID));
            }
            if ((DocType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((byte)(DocType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[126].Value = ((int)(Original_ID));
            this.Adapter.UpdateCommand.Parameters[127].Value = ((int)(Original_AccountsID));
            this.Adapter.UpdateCommand.Parameters[128].Value = ((int)(Original_ValnetiaID));
            this.Adapter.UpdateCommand.Parameters[129].Value = ((System.DateTime)(Original_OrderDate));
            if ((Original_EMail == null)) {
                throw new global::System.ArgumentNullException("Original_EMail");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[130].Value = ((string)(Original_EMail));
            }
            this.Adapter.UpdateCommand.Parameters[131].Value = ((int)(Original_UserID));
            if ((Original_BillingCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[133].Value = ((string)(Original_BillingCompany));
            }
            if ((Original_BillingAddress == null)) {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[135].Value = ((string)(Original_BillingAddress));
            }
            if ((Original_BillingAddressL1 == null)) {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[137].Value = ((string)(Original_BillingAddressL1));
            }
            if ((Original_BillingAddressL2 == null)) {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[139].Value = ((string)(Original_BillingAddressL2));
            }
            if ((Original_BillingAddressL3 == null)) {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[141].Value = ((string)(Original_BillingAddressL3));
            }
            if ((Original_BillingAddressL4 == null)) {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[143].Value = ((string)(Original_BillingAddressL4));
            }
            if ((Original_BillingCity == null)) {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[145].Value = ((string)(Original_BillingCity));
            }
            if ((Original_BillingZipCode == null)) {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[147].Value = ((string)(Original_BillingZipCode));
            }
            if ((Original_BillingState == null)) {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[149].Value = ((string)(Original_BillingState));
            }
            if ((Original_BillingCountryISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[151].Value = ((string)(Original_BillingCountryISOCode));
            }
            if ((Original_BillingCountryName == null)) {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[153].Value = ((string)(Original_BillingCountryName));
            }
            if ((Original_BillingFax == null)) {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[155].Value = ((string)(Original_BillingFax));
            }
            if ((Original_BillingFirstName == null)) {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[157].Value = ((string)(Original_BillingFirstName));
            }
            if ((Original_BillingLastName == null)) {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[159].Value = ((string)(Original_BillingLastName));
            }
            if ((Original_BillingPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[161].Value = ((string)(Original_BillingPhone));
            }
            if ((Original_BillingCellPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[163].Value = ((string)(Original_BillingCellPhone));
            }
            if ((Original_ShippingFirstName == null)) {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[165].Value = ((string)(Original_ShippingFirstName));
            }
            if ((Original_ShippingLastName == null)) {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[167].Value = ((string)(Original_ShippingLastName));
            }
            if ((Original_ShippingCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[169].Value = ((string)(Original_ShippingCompany));
            }
            if ((Original_ShippingAddress == null)) {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[171].Value = ((string)(Original_ShippingAddress));
            }
            if ((Original_ShippingAddressL1 == null)) {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[173].Value = ((string)(Original_ShippingAddressL1));
            }
            if ((Original_ShippingAddressL2 == null)) {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[175].Value = ((string)(Original_ShippingAddressL2));
            }
            if ((Original_ShippingAddressL3 == null)) {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[177].Value = ((string)(Original_ShippingAddressL3));
            }
            if ((Original_ShippingAddressL4 == null)) {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[179].Value = ((string)(Original_ShippingAddressL4));
            }
            if ((Original_ShippingCity == null)) {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[181].Value = ((string)(Original_ShippingCity));
            }
            if ((Original_ShippingState == null)) {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[183].Value = ((string)(Original_ShippingState));
            }
            if ((Original_ShippingZipCode == null)) {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[185].Value = ((string)(Original_ShippingZipCode));
            }
            if ((Original_ShippingCountryISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[187].Value = ((string)(Original_ShippingCountryISOCode));
            }
            if ((Original_ShippingPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[189].Value = ((string)(Original_ShippingPhone));
            }
            if ((Original_ShippingCountryName == null)) {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[191].Value = ((string)(Original_ShippingCountryName));
            }
            if ((Original_ShippingInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[193].Value = ((string)(Original_ShippingInfo));
            }
            if ((Original_ShippingMethodName == null)) {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[195].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[194].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[195].Value = ((string)(Original_ShippingMethodName));
            }
            if ((Original_LogisticsServiceProviderAccess.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[197].Value = ((System.DateTime)(Original_LogisticsServiceProviderAccess.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[196].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[197].Value = global::System.DBNull.Value;
            }
            if ((Original_LogisticsServiceProviderInstructions == null)) {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[199].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[198].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[199].Value = ((string)(Original_LogisticsServiceProviderInstructions));
            }
            if ((Original_PaymentName == null)) {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[201].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[200].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[201].Value = ((string)(Original_PaymentName));
            }
            if ((Original_PMProcessorCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[203].Value = ((int)(Original_PMProcessorCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[202].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[203].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingTaxRate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[205].Value = ((double)(Original_ShippingTaxRate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[204].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[205].Value = global::System.DBNull.Value;
            }
            if ((Original_SalesRepCode == null)) {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[207].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[206].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[207].Value = ((string)(Original_SalesRepCode));
            }
            if ((Original_Language == null)) {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[209].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[208].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[209].Value = ((string)(Original_Language));
            }
            if ((Original_RemoteIPAddr == null)) {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[211].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[210].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[211].Value = ((string)(Original_RemoteIPAddr));
            }
            if ((Original_PaymentStatusCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[213].Value = ((int)(Original_PaymentStatusCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[212].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[213].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentStatusLastModified.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[215].Value = ((System.DateTime)(Original_PaymentStatusLastModified.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[214].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[215].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingVATAmount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[217].Value = ((double)(Original_ShippingVATAmount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[216].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[217].Value = global::System.DBNull.Value;
            }
            if ((Original_VatIncluded.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[219].Value = ((bool)(Original_VatIncluded.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[218].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[219].Value = global::System.DBNull.Value;
            }
            if ((Original_EcotaxIncluded.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[221].Value = ((bool)(Original_EcotaxIncluded.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[220].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[221].Value = global::System.DBNull.Value;
            }
            if ((Original_CompanyVATNumber == null)) {
                this.Adapter.UpdateCommand.Parameters[222].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[223].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[222].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[223].Value = ((string)(Original_CompanyVATNumber));
            }
            if ((Original_SubTotalGrossLines.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[224].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[225].Value = ((double)(Original_SubTotalGrossLines.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[224].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[225].Value = global::System.DBNull.Value;
            }
            if ((Original_SubTotalNetLines.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[226].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[227].Value = ((double)(Original_SubTotalNetLines.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[226].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[227].Value = global::System.DBNull.Value;
            }
            if ((Original_GlobalDiscountRate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[228].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[229].Value = ((double)(Original_GlobalDiscountRate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[228].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[229].Value = global::System.DBNull.Value;
            }
            if ((Original_GlobalDiscountAmount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[230].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[231].Value = ((double)(Original_GlobalDiscountAmount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[230].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[231].Value = global::System.DBNull.Value;
            }
            if ((Original_SubTotalVAT.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[232].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[233].Value = ((double)(Original_SubTotalVAT.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[232].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[233].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingPriceTaxExcl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[234].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[235].Value = ((double)(Original_ShippingPriceTaxExcl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[234].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[235].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingPriceTaxIncl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[236].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[237].Value = ((double)(Original_ShippingPriceTaxIncl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[236].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[237].Value = global::System.DBNull.Value;
            }
            if ((Original_EcoTaxAmountTaxIncl.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[238].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[239].Value = ((double)(Original_EcoTaxAmountTaxIncl.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[238].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[239].Value = global::System.DBNull.Value;
            }
            if ((Original_NetAmountDue.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[240].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[241].Value = ((double)(Original_NetAmountDue.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[240].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[241].Value = global::System.DBNull.Value;
            }
            if ((Original_CartCoupon == null)) {
                this.Adapter.UpdateCommand.Parameters[242].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[243].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[242].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[243].Value = ((string)(Original_CartCoupon));
            }
            if ((Original_ProgressStateID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[244].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[245].Value = ((int)(Original_ProgressStateID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[244].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[245].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[246].Value = ((System.DateTime)(Original_Created));
            this.Adapter.UpdateCommand.Parameters[247].Value = ((System.DateTime)(Original_Modified));
            if ((Original_SentToValnetia.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[248].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[249].Value = ((System.DateTime)(Original_SentToValnetia.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[248].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[249].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportID == null)) {
                this.Adapter.UpdateCommand.Parameters[250].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[251].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[250].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[251].Value = ((string)(Original_ExportID));
            }
            if ((Original_InvoiceID == null)) {
                this.Adapter.UpdateCommand.Parameters[252].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[253].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[252].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[253].Value = ((string)(Original_InvoiceID));
            }
            if ((Original_InvoiceDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[254].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[255].Value = ((System.DateTime)(Original_InvoiceDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[254].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[255].Value = global::System.DBNull.Value;
            }
            if ((Original_InvoiceFileName == null)) {
                this.Adapter.UpdateCommand.Parameters[256].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[257].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[256].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[257].Value = ((string)(Original_InvoiceFileName));
            }
            if ((Original_InternalNote == null)) {
                this.Adapter.UpdateCommand.Parameters[258].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[259].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[258].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[259].Value = ((string)(Original_InternalNote));
            }
            if ((Original_TotalWeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[260].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[261].Value = ((double)(Original_TotalWeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[260].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[261].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[262].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[263].Value = ((int)(Original_ShippingID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[262].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[263].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingProcessorCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[264].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[265].Value = ((short)(Original_ShippingProcessorCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[264].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[265].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingParam1 == null)) {
                this.Adapter.UpdateCommand.Parameters[266].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[267].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[266].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[267].Value = ((string)(Original_ShippingParam1));
            }
            if ((Original_ShippingParam2 == null)) {
                this.Adapter.UpdateCommand.Parameters[268].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[269].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[268].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[269].Value = ((string)(Original_ShippingParam2));
            }
            if ((Original_ExportDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[270].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[271].Value = ((System.DateTime)(Original_ExportDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[270].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[271].Value = global::System.DBNull.Value;
            }
            if ((Original_BillingAddressFloor == null)) {
                this.Adapter.UpdateCommand.Parameters[272].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[273].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[272].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[273].Value = ((string)(Original_BillingAddressFloor));
            }
            if ((Original_BillingAddressBuilding == null)) {
                this.Adapter.UpdateCommand.Parameters[274].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[275].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[274].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[275].Value = ((string)(Original_BillingAddressBuilding));
            }
            if ((Original_BillingAddressStreet == null)) {
                this.Adapter.UpdateCommand.Parameters[276].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[277].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[276].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[277].Value = ((string)(Original_BillingAddressStreet));
            }
            if ((Original_BillingAddressOtherInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[278].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[279].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[278].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[279].Value = ((string)(Original_BillingAddressOtherInfo));
            }
            if ((Original_ShippingAddressFloor == null)) {
                this.Adapter.UpdateCommand.Parameters[280].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[281].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[280].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[281].Value = ((string)(Original_ShippingAddressFloor));
            }
            if ((Original_ShippingAddressBuilding == null)) {
                this.Adapter.UpdateCommand.Parameters[282].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[283].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[282].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[283].Value = ((string)(Original_ShippingAddressBuilding));
            }
            if ((Original_ShippingAddressStreet == null)) {
                this.Adapter.UpdateCommand.Parameters[284].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[285].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[284].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[285].Value = ((string)(Original_ShippingAddressStreet));
            }
            if ((Original_ShippingAddressOtherInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[286].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[287].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[286].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[287].Value = ((string)(Original_ShippingAddressOtherInfo));
            }
            if ((Original_FiscalCode == null)) {
                this.Adapter.UpdateCommand.Parameters[288].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[289].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[288].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[289].Value = ((string)(Original_FiscalCode));
            }
            if ((Original_BillingTitle == null)) {
                this.Adapter.UpdateCommand.Parameters[290].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[291].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[290].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[291].Value = ((string)(Original_BillingTitle));
            }
            if ((Original_ShippingTitle == null)) {
                this.Adapter.UpdateCommand.Parameters[292].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[293].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[292].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[293].Value = ((string)(Original_ShippingTitle));
            }
            if ((Original_FollowUp.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[294].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[295].Value = ((bool)(Original_FollowUp.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[294].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[295].Value = global::System.DBNull.Value;
            }
            if ((Original_SourceTypeID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[296].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[297].Value = ((byte)(Original_SourceTypeID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[296].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[297].Value = global::System.DBNull.Value;
            }
            if ((Original_SourceOrderID == null)) {
                this.Adapter.UpdateCommand.Parameters[298].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[299].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[298].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[299].Value = ((string)(Original_SourceOrderID));
            }
            if ((Original_CurrencyISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[300].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[301].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[300].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[301].Value = ((string)(Original_CurrencyISOCode));
            }
            if ((Original_AccountingTransfer.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[302].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[303].Value = ((bool)(Original_AccountingTransfer.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[302].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[303].Value = global::System.DBNull.Value;
            }
            if ((Original_TrackingNumber == null)) {
                this.Adapter.UpdateCommand.Parameters[304].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[305].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[304].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[305].Value = ((string)(Original_TrackingNumber));
            }
            if ((Original_PointOfSales == null)) {
                this.Adapter.UpdateCommand.Parameters[306].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[307].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[306].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[307].Value = ((string)(Original_PointOfSales));
            }
            if ((Original_DateOfDelivery.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[308].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[309].Value = ((System.DateTime)(Original_DateOfDelivery.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[308].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[309].Value = global::System.DBNull.Value;
            }
            if ((Original_DateOfPicking.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[310].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[311].Value = ((System.DateTime)(Original_DateOfPicking.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[310].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[311].Value = global::System.DBNull.Value;
            }
            if ((Original_AppID == null)) {
                this.Adapter.UpdateCommand.Parameters[312].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[313].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[312].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[313].Value = ((string)(Original_AppID));
            }
            if ((Original_Shipped.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[314].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[315].Value = ((bool)(Original_Shipped.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[314].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[315].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentTypeID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[316].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[317].Value = ((int)(Original_ExportDocumentTypeID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[316].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[317].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentTypeName == null)) {
                this.Adapter.UpdateCommand.Parameters[318].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[319].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[318].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[319].Value = ((string)(Original_ExportDocumentTypeName));
            }
            if ((Original_ExportDocumentStatusID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[320].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[321].Value = ((int)(Original_ExportDocumentStatusID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[320].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[321].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentStatusName == null)) {
                this.Adapter.UpdateCommand.Parameters[322].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[323].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[322].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[323].Value = ((string)(Original_ExportDocumentStatusName));
            }
            if ((Original_InternalGUID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[324].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[325].Value = ((System.Guid)(Original_InternalGUID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[324].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[325].Value = global::System.DBNull.Value;
            }
            if ((Original_ProcessGUID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[326].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[327].Value = ((System.Guid)(Original_ProcessGUID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[326].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[327].Value = global::System.DBNull.Value;
            }
            if ((Original_CustomFieldText1 == null)) {
                this.Adapter.UpdateCommand.Parameters[328].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[329].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[328].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[329].Value = ((string)(Original_CustomFieldText1));
            }
            if ((Original_CustomFieldText2 == null)) {
                this.Adapter.UpdateCommand.Parameters[330].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[331].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[330].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[331].Value = ((string)(Original_CustomFieldText2));
            }
            if ((Original_CustomFieldText3 == null)) {
                this.Adapter.UpdateCommand.Parameters[332].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[333].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[332].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[333].Value = ((string)(Original_CustomFieldText3));
            }
            if ((Original_CustomFieldText4 == null)) {
                this.Adapter.UpdateCommand.Parameters[334].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[335].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[334].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[335].Value = ((string)(Original_CustomFieldText4));
            }
            if ((Original_CustomFieldNumeric1.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[336].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[337].Value = ((double)(Original_CustomFieldNumeric1.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[336].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[337].Value = global::System.DBNull.Value;
            }
            if ((Original_CustomFieldNumeric2.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[338].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[339].Value = ((double)(Original_CustomFieldNumeric2.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[338].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[339].Value = global::System.DBNull.Value;
            }
            if ((Original_CustomFieldDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[340].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[341].Value = ((System.DateTime)(Original_CustomFieldDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[340].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[341].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingUserAddressID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[342].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[343].Value = ((int)(Original_ShippingUserAddressID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[342].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[343].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingAddrLabel == null)) {
                this.Adapter.UpdateCommand.Parameters[344].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[345].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[344].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[345].Value = ((string)(Original_ShippingAddrLabel));
            }
            if ((Original_ExportDocumentID == null)) {
                this.Adapter.UpdateCommand.Parameters[346].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[347].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[346].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[347].Value = ((string)(Original_ExportDocumentID));
            }
            if ((Original_ExportDocumentTransformationDate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[348].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[349].Value = ((System.DateTime)(Original_ExportDocumentTransformationDate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[348].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[349].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentOriginID.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[350].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[351].Value = ((int)(Original_ExportDocumentOriginID.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[350].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[351].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesTaxRate.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[352].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[353].Value = ((double)(Original_PaymentFeesTaxRate.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[352].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[353].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesTaxExc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[354].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[355].Value = ((double)(Original_PaymentFeesTaxExc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[354].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[355].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesTaxInc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[356].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[357].Value = ((double)(Original_PaymentFeesTaxInc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[356].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[357].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesVATAmount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[358].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[359].Value = ((double)(Original_PaymentFeesVATAmount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[358].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[359].Value = global::System.DBNull.Value;
            }
            if ((Original_BillingStateName == null)) {
                this.Adapter.UpdateCommand.Parameters[360].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[361].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[360].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[361].Value = ((string)(Original_BillingStateName));
            }
            if ((Original_ShippingStateName == null)) {
                this.Adapter.UpdateCommand.Parameters[362].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[363].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[362].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[363].Value = ((string)(Original_ShippingStateName));
            }
            if ((Original_CashOnDelivery.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[364].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[365].Value = ((bool)(Original_CashOnDelivery.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[364].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[365].Value = global::System.DBNull.Value;
            }
            if ((Original_PMPTransactionID == null)) {
                this.Adapter.UpdateCommand.Parameters[366].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[367].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[366].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[367].Value = ((string)(Original_PMPTransactionID));
            }
            if ((Original_DocType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[368].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[369].Value = ((byte)(Original_DocType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[368].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[369].Value = global::System.DBNull.Value;
            }
            this.Adapter.UpdateCommand.Parameters[370].Value = ((int)(ID));
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
        }
    }
}
#pragma warning restore 1591
