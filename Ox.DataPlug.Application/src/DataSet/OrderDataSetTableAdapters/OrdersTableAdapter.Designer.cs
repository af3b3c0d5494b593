namespace Ox.DataPlug.Application.DataSet.OrderDataSetTableAdapters {
    
    
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class OrdersTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(
                    int Original_ID, 
                    int Original_AccountsID, 
                    int Original_ValnetiaID, 
                    System.DateTime Original_OrderDate, 
                    string Original_EMail, 
                    int Original_UserID, 
                    string Original_BillingCompany, 
                    string Original_BillingAddress, 
                    string Original_BillingAddressL1, 
                    string Original_BillingAddressL2, 
                    string Original_BillingAddressL3, 
                    string Original_BillingAddressL4, 
                    string Original_BillingCity, 
                    string Original_BillingZipCode, 
                    string Original_BillingState, 
                    string Original_BillingCountryISOCode, 
                    string Original_BillingCountryName, 
                    string Original_BillingFax, 
                    string Original_BillingFirstName, 
                    string Original_BillingLastName, 
                    string Original_BillingPhone, 
                    string Original_BillingCellPhone, 
                    string Original_ShippingFirstName, 
                    string Original_ShippingLastName, 
                    string Original_ShippingCompany, 
                    string Original_ShippingAddress, 
                    string Original_ShippingAddressL1, 
                    string Original_ShippingAddressL2, 
                    string Original_ShippingAddressL3, 
                    string Original_ShippingAddressL4, 
                    string Original_ShippingCity, 
                    string Original_ShippingState, 
                    string Original_ShippingZipCode, 
                    string Original_ShippingCountryISOCode, 
                    string Original_ShippingPhone, 
                    string Original_ShippingCountryName, 
                    string Original_ShippingInfo, 
                    string Original_ShippingMethodName, 
                    global::System.Nullable<System.DateTime> Original_LogisticsServiceProviderAccess, 
                    string Original_LogisticsServiceProviderInstructions, 
                    string Original_PaymentName, 
                    global::System.Nullable<int> Original_PMProcessorCode, 
                    global::System.Nullable<double> Original_ShippingTaxRate, 
                    string Original_SalesRepCode, 
                    string Original_Language, 
                    string Original_RemoteIPAddr, 
                    global::System.Nullable<int> Original_PaymentStatusCode, 
                    global::System.Nullable<System.DateTime> Original_PaymentStatusLastModified, 
                    global::System.Nullable<double> Original_ShippingVATAmount, 
                    global::System.Nullable<bool> Original_VatIncluded, 
                    global::System.Nullable<bool> Original_EcotaxIncluded, 
                    string Original_CompanyVATNumber, 
                    global::System.Nullable<double> Original_SubTotalGrossLines, 
                    global::System.Nullable<double> Original_SubTotalNetLines, 
                    global::System.Nullable<double> Original_GlobalDiscountRate, 
                    global::System.Nullable<double> Original_GlobalDiscountAmount, 
                    global::System.Nullable<double> Original_SubTotalVAT, 
                    global::System.Nullable<double> Original_ShippingPriceTaxExcl, 
                    global::System.Nullable<double> Original_ShippingPriceTaxIncl, 
                    global::System.Nullable<double> Original_EcoTaxAmountTaxIncl, 
                    global::System.Nullable<double> Original_NetAmountDue, 
                    string Original_CartCoupon, 
                    global::System.Nullable<int> Original_ProgressStateID, 
                    System.DateTime Original_Created, 
                    System.DateTime Original_Modified, 
                    global::System.Nullable<System.DateTime> Original_SentToValnetia, 
                    string Original_ExportID, 
                    string Original_InvoiceID, 
                    global::System.Nullable<System.DateTime> Original_InvoiceDate, 
                    string Original_InvoiceFileName, 
                    string Original_InternalNote, 
                    global::System.Nullable<double> Original_TotalWeight, 
                    global::System.Nullable<int> Original_ShippingID, 
                    global::System.Nullable<short> Original_ShippingProcessorCode, 
                    string Original_ShippingParam1, 
                    string Original_ShippingParam2, 
                    global::System.Nullable<System.DateTime> Original_ExportDate, 
                    string Original_BillingAddressFloor, 
                    string Original_BillingAddressBuilding, 
                    string Original_BillingAddressStreet, 
                    string Original_BillingAddressOtherInfo, 
                    string Original_ShippingAddressFloor, 
                    string Original_ShippingAddressBuilding, 
                    string Original_ShippingAddressStreet, 
                    string Original_ShippingAddressOtherInfo, 
                    string Original_FiscalCode, 
                    string Original_BillingTitle, 
                    string Original_ShippingTitle, 
                    global::System.Nullable<bool> Original_FollowUp, 
                    global::System.Nullable<byte> Original_SourceTypeID, 
                    string Original_SourceOrderID, 
                    string Original_CurrencyISOCode, 
                    global::System.Nullable<bool> Original_AccountingTransfer, 
                    string Original_TrackingNumber, 
                    string Original_PointOfSales, 
                    global::System.Nullable<System.DateTime> Original_DateOfDelivery, 
                    global::System.Nullable<System.DateTime> Original_DateOfPicking, 
                    string Original_AppID, 
                    global::System.Nullable<bool> Original_Shipped, 
                    global::System.Nullable<int> Original_ExportDocumentTypeID, 
                    string Original_ExportDocumentTypeName, 
                    global::System.Nullable<int> Original_ExportDocumentStatusID, 
                    string Original_ExportDocumentStatusName, 
                    global::System.Nullable<System.Guid> Original_InternalGUID, 
                    global::System.Nullable<global::System.Guid> Original_ProcessGUID, 
                    string Original_CustomFieldText1, 
                    string Original_CustomFieldText2, 
                    string Original_CustomFieldText3, 
                    string Original_CustomFieldText4, 
                    global::System.Nullable<double> Original_CustomFieldNumeric1, 
                    global::System.Nullable<double> Original_CustomFieldNumeric2, 
                    global::System.Nullable<System.DateTime> Original_CustomFieldDate, 
                    global::System.Nullable<int> Original_ShippingUserAddressID, 
                    string Original_ShippingAddrLabel, 
                    string Original_ExportDocumentID, 
                    global::System.Nullable<System.DateTime> Original_ExportDocumentTransformationDate, 
                    global::System.Nullable<int> Original_ExportDocumentOriginID, 
                    global::System.Nullable<double> Original_PaymentFeesTaxRate, 
                    global::System.Nullable<double> Original_PaymentFeesTaxExc, 
                    global::System.Nullable<double> Original_PaymentFeesTaxInc, 
                    global::System.Nullable<double> Original_PaymentFeesVATAmount, 
                    string Original_BillingStateName, 
                    string Original_ShippingStateName, 
                    global::System.Nullable<bool> Original_CashOnDelivery, 
                    string Original_PMPTransactionID, 
                    global::System.Nullable<byte> Original_DocType) {
            this.Adapter.DeleteCommand.Parameters[0].Value = ((int)(Original_ID));
            this.Adapter.DeleteCommand.Parameters[1].Value = ((int)(Original_AccountsID));
            this.Adapter.DeleteCommand.Parameters[2].Value = ((int)(Original_ValnetiaID));
            this.Adapter.DeleteCommand.Parameters[3].Value = ((System.DateTime)(Original_OrderDate));
            if ((Original_EMail == null)) {
                throw new global::System.ArgumentNullException("Original_EMail");
            }
            else {
                this.Adapter.DeleteCommand.Parameters[4].Value = ((string)(Original_EMail));
            }
            this.Adapter.DeleteCommand.Parameters[5].Value = ((int)(Original_UserID));
            if ((Original_BillingCompany == null)) {
                this.Adapter.DeleteCommand.Parameters[6].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[6].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[7].Value = ((string)(Original_BillingCompany));
            }
            if ((Original_BillingAddress == null)) {
                this.Adapter.DeleteCommand.Parameters[8].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[8].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[9].Value = ((string)(Original_BillingAddress));
            }
            if ((Original_BillingAddressL1 == null)) {
                this.Adapter.DeleteCommand.Parameters[10].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[10].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[11].Value = ((string)(Original_BillingAddressL1));
            }
            if ((Original_BillingAddressL2 == null)) {
                this.Adapter.DeleteCommand.Parameters[12].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[12].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[13].Value = ((string)(Original_BillingAddressL2));
            }
            if ((Original_BillingAddressL3 == null)) {
                this.Adapter.DeleteCommand.Parameters[14].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[14].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[15].Value = ((string)(Original_BillingAddressL3));
            }
            if ((Original_BillingAddressL4 == null)) {
                this.Adapter.DeleteCommand.Parameters[16].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[16].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[17].Value = ((string)(Original_BillingAddressL4));
            }
            if ((Original_BillingCity == null)) {
                this.Adapter.DeleteCommand.Parameters[18].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[18].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[19].Value = ((string)(Original_BillingCity));
            }
            if ((Original_BillingZipCode == null)) {
                this.Adapter.DeleteCommand.Parameters[20].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[20].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[21].Value = ((string)(Original_BillingZipCode));
            }
            if ((Original_BillingState == null)) {
                this.Adapter.DeleteCommand.Parameters[22].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[22].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[23].Value = ((string)(Original_BillingState));
            }
            if ((Original_BillingCountryISOCode == null)) {
                this.Adapter.DeleteCommand.Parameters[24].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[24].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[25].Value = ((string)(Original_BillingCountryISOCode));
            }
            if ((Original_BillingCountryName == null)) {
                this.Adapter.DeleteCommand.Parameters[26].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[26].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[27].Value = ((string)(Original_BillingCountryName));
            }
            if ((Original_BillingFax == null)) {
                this.Adapter.DeleteCommand.Parameters[28].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[28].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[29].Value = ((string)(Original_BillingFax));
            }
            if ((Original_BillingFirstName == null)) {
                this.Adapter.DeleteCommand.Parameters[30].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[30].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[31].Value = ((string)(Original_BillingFirstName));
            }
            if ((Original_BillingLastName == null)) {
                this.Adapter.DeleteCommand.Parameters[32].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[32].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[33].Value = ((string)(Original_BillingLastName));
            }
            if ((Original_BillingPhone == null)) {
                this.Adapter.DeleteCommand.Parameters[34].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[34].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[35].Value = ((string)(Original_BillingPhone));
            }
            if ((Original_BillingCellPhone == null)) {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[36].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[37].Value = ((string)(Original_BillingCellPhone));
            }
            if ((Original_ShippingFirstName == null)) {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[38].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[39].Value = ((string)(Original_ShippingFirstName));
            }
            if ((Original_ShippingLastName == null)) {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[40].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[41].Value = ((string)(Original_ShippingLastName));
            }
            if ((Original_ShippingCompany == null)) {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[42].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[43].Value = ((string)(Original_ShippingCompany));
            }
            if ((Original_ShippingAddress == null)) {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[44].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[45].Value = ((string)(Original_ShippingAddress));
            }
            if ((Original_ShippingAddressL1 == null)) {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[46].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[47].Value = ((string)(Original_ShippingAddressL1));
            }
            if ((Original_ShippingAddressL2 == null)) {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[48].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[49].Value = ((string)(Original_ShippingAddressL2));
            }
            if ((Original_ShippingAddressL3 == null)) {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[50].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[51].Value = ((string)(Original_ShippingAddressL3));
            }
            if ((Original_ShippingAddressL4 == null)) {
                this.Adapter.DeleteCommand.Parameters[52].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[52].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[53].Value = ((string)(Original_ShippingAddressL4));
            }
            if ((Original_ShippingCity == null)) {
                this.Adapter.DeleteCommand.Parameters[54].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[54].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[55].Value = ((string)(Original_ShippingCity));
            }
            if ((Original_ShippingState == null)) {
                this.Adapter.DeleteCommand.Parameters[56].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[56].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[57].Value = ((string)(Original_ShippingState));
            }
            if ((Original_ShippingZipCode == null)) {
                this.Adapter.DeleteCommand.Parameters[58].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[58].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[59].Value = ((string)(Original_ShippingZipCode));
            }
            if ((Original_ShippingCountryISOCode == null)) {
                this.Adapter.DeleteCommand.Parameters[60].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[60].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[61].Value = ((string)(Original_ShippingCountryISOCode));
            }
            if ((Original_ShippingPhone == null)) {
                this.Adapter.DeleteCommand.Parameters[62].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[62].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[63].Value = ((string)(Original_ShippingPhone));
            }
            if ((Original_ShippingCountryName == null)) {
                this.Adapter.DeleteCommand.Parameters[64].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[64].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[65].Value = ((string)(Original_ShippingCountryName));
            }
            if ((Original_ShippingInfo == null)) {
                this.Adapter.DeleteCommand.Parameters[66].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[66].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[67].Value = ((string)(Original_ShippingInfo));
            }
            if ((Original_ShippingMethodName == null)) {
                this.Adapter.DeleteCommand.Parameters[68].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[68].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[69].Value = ((string)(Original_ShippingMethodName));
            }
            if ((Original_LogisticsServiceProviderAccess.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[70].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[71].Value = ((System.DateTime)(Original_LogisticsServiceProviderAccess.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[70].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((Original_LogisticsServiceProviderInstructions == null)) {
                this.Adapter.DeleteCommand.Parameters[72].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[72].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[73].Value = ((string)(Original_LogisticsServiceProviderInstructions));
            }
            if ((Original_PaymentName == null)) {
                this.Adapter.DeleteCommand.Parameters[74].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[74].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[75].Value = ((string)(Original_PaymentName));
            }
            if ((Original_PMProcessorCode.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[76].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[77].Value = ((int)(Original_PMProcessorCode.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[76].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingTaxRate.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[78].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[79].Value = ((double)(Original_ShippingTaxRate.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[78].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            if ((Original_SalesRepCode == null)) {
                this.Adapter.DeleteCommand.Parameters[80].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[80].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[81].Value = ((string)(Original_SalesRepCode));
            }
            if ((Original_Language == null)) {
                this.Adapter.DeleteCommand.Parameters[82].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[82].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[83].Value = ((string)(Original_Language));
            }
            if ((Original_RemoteIPAddr == null)) {
                this.Adapter.DeleteCommand.Parameters[84].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[84].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[85].Value = ((string)(Original_RemoteIPAddr));
            }
            if ((Original_PaymentStatusCode.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[86].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[87].Value = ((int)(Original_PaymentStatusCode.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[86].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[87].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentStatusLastModified.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[88].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[89].Value = ((System.DateTime)(Original_PaymentStatusLastModified.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[88].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingVATAmount.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[90].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[91].Value = ((double)(Original_ShippingVATAmount.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[90].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[91].Value = global::System.DBNull.Value;
            }
            if ((Original_VatIncluded.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[92].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[93].Value = ((bool)(Original_VatIncluded.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[92].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[93].Value = global::System.DBNull.Value;
            }
            if ((Original_EcotaxIncluded.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[94].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[95].Value = ((bool)(Original_EcotaxIncluded.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[94].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[95].Value = global::System.DBNull.Value;
            }
            if ((Original_CompanyVATNumber == null)) {
                this.Adapter.DeleteCommand.Parameters[96].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[96].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[97].Value = ((string)(Original_CompanyVATNumber));
            }
            if ((Original_SubTotalGrossLines.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[98].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[99].Value = ((double)(Original_SubTotalGrossLines.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[98].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[99].Value = global::System.DBNull.Value;
            }
            if ((Original_SubTotalNetLines.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[100].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[101].Value = ((double)(Original_SubTotalNetLines.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[100].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((Original_GlobalDiscountRate.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[102].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[103].Value = ((double)(Original_GlobalDiscountRate.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[102].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[103].Value = global::System.DBNull.Value;
            }
            if ((Original_GlobalDiscountAmount.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[104].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[105].Value = ((double)(Original_GlobalDiscountAmount.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[104].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[105].Value = global::System.DBNull.Value;
            }
            if ((Original_SubTotalVAT.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[106].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[107].Value = ((double)(Original_SubTotalVAT.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[106].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[107].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingPriceTaxExcl.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[108].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[109].Value = ((double)(Original_ShippingPriceTaxExcl.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[108].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[109].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingPriceTaxIncl.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[110].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[111].Value = ((double)(Original_ShippingPriceTaxIncl.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[110].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((Original_EcoTaxAmountTaxIncl.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[112].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[113].Value = ((double)(Original_EcoTaxAmountTaxIncl.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[112].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[113].Value = global::System.DBNull.Value;
            }
            if ((Original_NetAmountDue.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[114].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[115].Value = ((double)(Original_NetAmountDue.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[114].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((Original_CartCoupon == null)) {
                this.Adapter.DeleteCommand.Parameters[116].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[117].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[116].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[117].Value = ((string)(Original_CartCoupon));
            }
            if ((Original_ProgressStateID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[118].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[119].Value = ((int)(Original_ProgressStateID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[118].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[119].Value = global::System.DBNull.Value;
            }
            this.Adapter.DeleteCommand.Parameters[120].Value = ((System.DateTime)(Original_Created));
            this.Adapter.DeleteCommand.Parameters[121].Value = ((System.DateTime)(Original_Modified));
            if ((Original_SentToValnetia.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[122].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[123].Value = ((System.DateTime)(Original_SentToValnetia.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[122].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[123].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportID == null)) {
                this.Adapter.DeleteCommand.Parameters[124].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[125].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[124].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[125].Value = ((string)(Original_ExportID));
            }
            if ((Original_InvoiceID == null)) {
                this.Adapter.DeleteCommand.Parameters[126].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[127].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[126].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[127].Value = ((string)(Original_InvoiceID));
            }
            if ((Original_InvoiceDate.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[128].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[129].Value = ((System.DateTime)(Original_InvoiceDate.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[128].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[129].Value = global::System.DBNull.Value;
            }
            if ((Original_InvoiceFileName == null)) {
                this.Adapter.DeleteCommand.Parameters[130].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[131].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[130].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[131].Value = ((string)(Original_InvoiceFileName));
            }
            if ((Original_InternalNote == null)) {
                this.Adapter.DeleteCommand.Parameters[132].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[133].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[132].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[133].Value = ((string)(Original_InternalNote));
            }
            if ((Original_TotalWeight.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[134].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[135].Value = ((double)(Original_TotalWeight.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[134].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[135].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[136].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[137].Value = ((int)(Original_ShippingID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[136].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[137].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingProcessorCode.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[138].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[139].Value = ((short)(Original_ShippingProcessorCode.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[138].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[139].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingParam1 == null)) {
                this.Adapter.DeleteCommand.Parameters[140].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[141].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[140].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[141].Value = ((string)(Original_ShippingParam1));
            }
            if ((Original_ShippingParam2 == null)) {
                this.Adapter.DeleteCommand.Parameters[142].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[143].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[142].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[143].Value = ((string)(Original_ShippingParam2));
            }
            if ((Original_ExportDate.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[144].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[145].Value = ((System.DateTime)(Original_ExportDate.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[144].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[145].Value = global::System.DBNull.Value;
            }
            if ((Original_BillingAddressFloor == null)) {
                this.Adapter.DeleteCommand.Parameters[146].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[147].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[146].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[147].Value = ((string)(Original_BillingAddressFloor));
            }
            if ((Original_BillingAddressBuilding == null)) {
                this.Adapter.DeleteCommand.Parameters[148].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[149].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[148].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[149].Value = ((string)(Original_BillingAddressBuilding));
            }
            if ((Original_BillingAddressStreet == null)) {
                this.Adapter.DeleteCommand.Parameters[150].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[151].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[150].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[151].Value = ((string)(Original_BillingAddressStreet));
            }
            if ((Original_BillingAddressOtherInfo == null)) {
                this.Adapter.DeleteCommand.Parameters[152].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[153].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[152].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[153].Value = ((string)(Original_BillingAddressOtherInfo));
            }
            if ((Original_ShippingAddressFloor == null)) {
                this.Adapter.DeleteCommand.Parameters[154].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[155].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[154].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[155].Value = ((string)(Original_ShippingAddressFloor));
            }
            if ((Original_ShippingAddressBuilding == null)) {
                this.Adapter.DeleteCommand.Parameters[156].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[157].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[156].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[157].Value = ((string)(Original_ShippingAddressBuilding));
            }
            if ((Original_ShippingAddressStreet == null)) {
                this.Adapter.DeleteCommand.Parameters[158].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[159].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[158].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[159].Value = ((string)(Original_ShippingAddressStreet));
            }
            if ((Original_ShippingAddressOtherInfo == null)) {
                this.Adapter.DeleteCommand.Parameters[160].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[161].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[160].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[161].Value = ((string)(Original_ShippingAddressOtherInfo));
            }
            if ((Original_FiscalCode == null)) {
                this.Adapter.DeleteCommand.Parameters[162].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[163].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[162].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[163].Value = ((string)(Original_FiscalCode));
            }
            if ((Original_BillingTitle == null)) {
                this.Adapter.DeleteCommand.Parameters[164].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[165].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[164].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[165].Value = ((string)(Original_BillingTitle));
            }
            if ((Original_ShippingTitle == null)) {
                this.Adapter.DeleteCommand.Parameters[166].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[167].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[166].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[167].Value = ((string)(Original_ShippingTitle));
            }
            if ((Original_FollowUp.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[168].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[169].Value = ((bool)(Original_FollowUp.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[168].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[169].Value = global::System.DBNull.Value;
            }
            if ((Original_SourceTypeID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[170].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[171].Value = ((byte)(Original_SourceTypeID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[170].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[171].Value = global::System.DBNull.Value;
            }
            if ((Original_SourceOrderID == null)) {
                this.Adapter.DeleteCommand.Parameters[172].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[173].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[172].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[173].Value = ((string)(Original_SourceOrderID));
            }
            if ((Original_CurrencyISOCode == null)) {
                this.Adapter.DeleteCommand.Parameters[174].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[175].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[174].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[175].Value = ((string)(Original_CurrencyISOCode));
            }
            if ((Original_AccountingTransfer.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[176].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[177].Value = ((bool)(Original_AccountingTransfer.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[176].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[177].Value = global::System.DBNull.Value;
            }
            if ((Original_TrackingNumber == null)) {
                this.Adapter.DeleteCommand.Parameters[178].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[179].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[178].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[179].Value = ((string)(Original_TrackingNumber));
            }
            if ((Original_PointOfSales == null)) {
                this.Adapter.DeleteCommand.Parameters[180].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[181].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[180].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[181].Value = ((string)(Original_PointOfSales));
            }
            if ((Original_DateOfDelivery.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[182].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[183].Value = ((System.DateTime)(Original_DateOfDelivery.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[182].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[183].Value = global::System.DBNull.Value;
            }
            if ((Original_DateOfPicking.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[184].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[185].Value = ((System.DateTime)(Original_DateOfPicking.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[184].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[185].Value = global::System.DBNull.Value;
            }
            if ((Original_AppID == null)) {
                this.Adapter.DeleteCommand.Parameters[186].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[187].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[186].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[187].Value = ((string)(Original_AppID));
            }
            if ((Original_Shipped.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[188].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[189].Value = ((bool)(Original_Shipped.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[188].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[189].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentTypeID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[190].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[191].Value = ((int)(Original_ExportDocumentTypeID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[190].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[191].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentTypeName == null)) {
                this.Adapter.DeleteCommand.Parameters[192].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[193].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[192].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[193].Value = ((string)(Original_ExportDocumentTypeName));
            }
            if ((Original_ExportDocumentStatusID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[194].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[195].Value = ((int)(Original_ExportDocumentStatusID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[194].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[195].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentStatusName == null)) {
                this.Adapter.DeleteCommand.Parameters[196].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[197].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[196].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[197].Value = ((string)(Original_ExportDocumentStatusName));
            }
            if ((Original_InternalGUID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[198].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[199].Value = ((System.Guid)(Original_InternalGUID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[198].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[199].Value = global::System.DBNull.Value;
            }
            if ((Original_ProcessGUID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[200].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[201].Value = ((global::System.Guid)(Original_ProcessGUID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[200].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[201].Value = global::System.DBNull.Value;
            }
            if ((Original_CustomFieldText1 == null)) {
                this.Adapter.DeleteCommand.Parameters[202].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[203].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[202].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[203].Value = ((string)(Original_CustomFieldText1));
            }
            if ((Original_CustomFieldText2 == null)) {
                this.Adapter.DeleteCommand.Parameters[204].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[205].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[204].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[205].Value = ((string)(Original_CustomFieldText2));
            }
            if ((Original_CustomFieldText3 == null)) {
                this.Adapter.DeleteCommand.Parameters[206].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[207].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[206].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[207].Value = ((string)(Original_CustomFieldText3));
            }
            if ((Original_CustomFieldText4 == null)) {
                this.Adapter.DeleteCommand.Parameters[208].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[209].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[208].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[209].Value = ((string)(Original_CustomFieldText4));
            }
            if ((Original_CustomFieldNumeric1.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[210].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[211].Value = ((double)(Original_CustomFieldNumeric1.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[210].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[211].Value = global::System.DBNull.Value;
            }
            if ((Original_CustomFieldNumeric2.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[212].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[213].Value = ((double)(Original_CustomFieldNumeric2.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[212].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[213].Value = global::System.DBNull.Value;
            }
            if ((Original_CustomFieldDate.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[214].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[215].Value = ((System.DateTime)(Original_CustomFieldDate.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[214].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[215].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingUserAddressID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[216].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[217].Value = ((int)(Original_ShippingUserAddressID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[216].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[217].Value = global::System.DBNull.Value;
            }
            if ((Original_ShippingAddrLabel == null)) {
                this.Adapter.DeleteCommand.Parameters[218].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[219].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[218].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[219].Value = ((string)(Original_ShippingAddrLabel));
            }
            if ((Original_ExportDocumentID == null)) {
                this.Adapter.DeleteCommand.Parameters[220].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[221].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[220].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[221].Value = ((string)(Original_ExportDocumentID));
            }
            if ((Original_ExportDocumentTransformationDate.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[222].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[223].Value = ((System.DateTime)(Original_ExportDocumentTransformationDate.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[222].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[223].Value = global::System.DBNull.Value;
            }
            if ((Original_ExportDocumentOriginID.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[224].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[225].Value = ((int)(Original_ExportDocumentOriginID.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[224].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[225].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesTaxRate.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[226].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[227].Value = ((double)(Original_PaymentFeesTaxRate.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[226].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[227].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesTaxExc.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[228].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[229].Value = ((double)(Original_PaymentFeesTaxExc.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[228].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[229].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesTaxInc.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[230].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[231].Value = ((double)(Original_PaymentFeesTaxInc.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[230].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[231].Value = global::System.DBNull.Value;
            }
            if ((Original_PaymentFeesVATAmount.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[232].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[233].Value = ((double)(Original_PaymentFeesVATAmount.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[232].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[233].Value = global::System.DBNull.Value;
            }
            if ((Original_BillingStateName == null)) {
                this.Adapter.DeleteCommand.Parameters[234].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[235].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[234].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[235].Value = ((string)(Original_BillingStateName));
            }
            if ((Original_ShippingStateName == null)) {
                this.Adapter.DeleteCommand.Parameters[236].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[237].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[236].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[237].Value = ((string)(Original_ShippingStateName));
            }
            if ((Original_CashOnDelivery.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[238].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[239].Value = ((bool)(Original_CashOnDelivery.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[238].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[239].Value = global::System.DBNull.Value;
            }
            if ((Original_PMPTransactionID == null)) {
                this.Adapter.DeleteCommand.Parameters[240].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[241].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.DeleteCommand.Parameters[240].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[241].Value = ((string)(Original_PMPTransactionID));
            }
            if ((Original_DocType.HasValue == true)) {
                this.Adapter.DeleteCommand.Parameters[242].Value = ((object)(0));
                this.Adapter.DeleteCommand.Parameters[243].Value = ((byte)(Original_DocType.Value));
            }
            else {
                this.Adapter.DeleteCommand.Parameters[242].Value = ((object)(1));
                this.Adapter.DeleteCommand.Parameters[243].Value = global::System.DBNull.Value;
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            if (((this.Adapter.DeleteCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.DeleteCommand.Connection.Open();
            }
            try {
                int returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
                return returnValue;
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
        }
    }
}

#pragma warning restore 1591
