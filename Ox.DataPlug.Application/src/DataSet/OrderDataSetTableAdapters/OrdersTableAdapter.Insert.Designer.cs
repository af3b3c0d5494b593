#pragma warning disable 1591

namespace Ox.DataPlug.Application.DataSet.OrderDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class OrdersTableAdapter : global::System.ComponentModel.Component {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int AccountsID, int ValnetiaID, System.DateTime OrderDate, string EMail, int UserID, string BillingCompany, string BillingAddress, string BillingAddressL1, string BillingAddressL2, string BillingAddressL3, string BillingAddressL4, string BillingCity, string BillingZipCode, string BillingState, string BillingCountryISOCode, string BillingCountryName, string BillingFax, string BillingFirstName, string BillingLastName, string BillingPhone, string BillingCellPhone, string ShippingFirstName, string ShippingLastName, string ShippingCompany, string ShippingAddress, string ShippingAddressL1, string ShippingAddressL2, string ShippingAddressL3, string ShippingAddressL4, string ShippingCity, string ShippingState, string ShippingZipCode, string ShippingCountryISOCode, string ShippingPhone, string ShippingCountryName, string ShippingInfo, string ShippingMethodName, System.Nullable<System.DateTime> LogisticsServiceProviderAccess, string LogisticsServiceProviderInstructions, string PaymentName, System.Nullable<int> PMProcessorCode, string SpecialInstructions, System.Nullable<double> ShippingTaxRate, string SalesRepCode, string Language, string RemoteIPAddr, System.Nullable<int> PaymentStatusCode, System.Nullable<System.DateTime> PaymentStatusLastModified, System.Nullable<double> ShippingVATAmount, System.Nullable<bool> VatIncluded, System.Nullable<bool> EcotaxIncluded, string CompanyVATNumber, System.Nullable<double> SubTotalGrossLines, System.Nullable<double> SubTotalNetLines, System.Nullable<double> GlobalDiscountRate, System.Nullable<double> GlobalDiscountAmount, System.Nullable<double> SubTotalVAT, System.Nullable<double> ShippingPriceTaxExcl, System.Nullable<double> ShippingPriceTaxIncl, System.Nullable<double> EcoTaxAmountTaxIncl, System.Nullable<double> NetAmountDue, string CartCoupon, System.Nullable<int> ProgressStateID, System.DateTime Created, System.DateTime Modified, System.Nullable<System.DateTime> SentToValnetia, string ExportID, string InvoiceID, System.Nullable<System.DateTime> InvoiceDate, string InvoiceFileName, string InternalNote, System.Nullable<double> TotalWeight, System.Nullable<int> ShippingID, System.Nullable<short> ShippingProcessorCode, string ShippingParam1, string ShippingParam2, System.Nullable<System.DateTime> ExportDate, string BillingAddressFloor, string BillingAddressBuilding, string BillingAddressStreet, string BillingAddressOtherInfo, string ShippingAddressFloor, string ShippingAddressBuilding, string ShippingAddressStreet, string ShippingAddressOtherInfo, string FiscalCode, string BillingTitle, string ShippingTitle, System.Nullable<bool> FollowUp, System.Nullable<byte> SourceTypeID, string SourceOrderID, string CurrencyISOCode, System.Nullable<bool> AccountingTransfer, string TrackingNumber, string PointOfSales, global::System.Nullable<System.DateTime> DateOfDelivery, global::System.Nullable<System.DateTime> DateOfPicking, string AppID, global::System.Nullable<bool> Shipped, global::System.Nullable<int> ExportDocumentTypeID, string ExportDocumentTypeName, global::System.Nullable<int> ExportDocumentStatusID, string ExportDocumentStatusName, global::System.Nullable<System.Guid> InternalGUID, System.Nullable<global::System.Guid> ProcessGUID, string CustomFieldText1, string CustomFieldText2, string CustomFieldText3, string CustomFieldText4, global::System.Nullable<double> CustomFieldNumeric1, global::System.Nullable<double> CustomFieldNumeric2, global::System.Nullable<System.DateTime> CustomFieldDate, global::System.Nullable<int> ShippingUserAddressID, string ShippingAddrLabel, string ExportDocumentID, global::System.Nullable<System.DateTime> ExportDocumentTransformationDate, global::System.Nullable<int> ExportDocumentOriginID, global::System.Nullable<double> PaymentFeesTaxRate, global::System.Nullable<double> PaymentFeesTaxExc, global::System.Nullable<double> PaymentFeesTaxInc, global::System.Nullable<double> PaymentFeesVATAmount, string BillingStateName, string ShippingStateName, global::System.Nullable<bool> CashOnDelivery, string PMPTransactionID, global::System.Nullable<byte> DocType) {
            ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[0].Value = ((int)(AccountsID));
            ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[1].Value = ((int)(ValnetiaID));
            ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[2].Value = ((System.DateTime)(OrderDate));
            if ((EMail == null)) {
                throw new global::System.ArgumentNullException("EMail");
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[3].Value = ((string)(EMail));
            }
            ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[4].Value = ((int)(UserID));
            if ((BillingCompany == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[5].Value = ((string)(BillingCompany));
            }
            if ((BillingAddress == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[6].Value = ((string)(BillingAddress));
            }
            if ((BillingAddressL1 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[7].Value = ((string)(BillingAddressL1));
            }
            if ((BillingAddressL2 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[8].Value = ((string)(BillingAddressL2));
            }
            if ((BillingAddressL3 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[9].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[9].Value = ((string)(BillingAddressL3));
            }
            if ((BillingAddressL4 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[10].Value = ((string)(BillingAddressL4));
            }
            if ((BillingCity == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[11].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[11].Value = ((string)(BillingCity));
            }
            if ((BillingZipCode == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[12].Value = ((string)(BillingZipCode));
            }
            if ((BillingState == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[13].Value = ((string)(BillingState));
            }
            if ((BillingCountryISOCode == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[14].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[14].Value = ((string)(BillingCountryISOCode));
            }
            if ((BillingCountryName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[15].Value = ((string)(BillingCountryName));
            }
            if ((BillingFax == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[16].Value = ((string)(BillingFax));
            }
            if ((BillingFirstName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[17].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[17].Value = ((string)(BillingFirstName));
            }
            if ((BillingLastName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[18].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[18].Value = ((string)(BillingLastName));
            }
            if ((BillingPhone == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[19].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[19].Value = ((string)(BillingPhone));
            }
            if ((BillingCellPhone == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[20].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[20].Value = ((string)(BillingCellPhone));
            }
            if ((ShippingFirstName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[21].Value = ((string)(ShippingFirstName));
            }
            if ((ShippingLastName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[22].Value = ((string)(ShippingLastName));
            }
            if ((ShippingCompany == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[23].Value = ((string)(ShippingCompany));
            }
            if ((ShippingAddress == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[24].Value = ((string)(ShippingAddress));
            }
            if ((ShippingAddressL1 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[25].Value = ((string)(ShippingAddressL1));
            }
            if ((ShippingAddressL2 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[26].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[26].Value = ((string)(ShippingAddressL2));
            }
            if ((ShippingAddressL3 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[27].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[27].Value = ((string)(ShippingAddressL3));
            }
            if ((ShippingAddressL4 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[28].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[28].Value = ((string)(ShippingAddressL4));
            }
            if ((ShippingCity == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[29].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[29].Value = ((string)(ShippingCity));
            }
            if ((ShippingState == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[30].Value = ((string)(ShippingState));
            }
            if ((ShippingZipCode == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[31].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[31].Value = ((string)(ShippingZipCode));
            }
            if ((ShippingCountryISOCode == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[32].Value = ((string)(ShippingCountryISOCode));
            }
            if ((ShippingPhone == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[33].Value = ((string)(ShippingPhone));
            }
            if ((ShippingCountryName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[34].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[34].Value = ((string)(ShippingCountryName));
            }
            if ((ShippingInfo == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[35].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[35].Value = ((string)(ShippingInfo));
            }
            if ((ShippingMethodName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[36].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[36].Value = ((string)(ShippingMethodName));
            }
            if ((LogisticsServiceProviderAccess.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[37].Value = ((System.DateTime)(LogisticsServiceProviderAccess.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((LogisticsServiceProviderInstructions == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[38].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[38].Value = ((string)(LogisticsServiceProviderInstructions));
            }
            if ((PaymentName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[39].Value = ((string)(PaymentName));
            }
            if ((PMProcessorCode.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[40].Value = ((int)(PMProcessorCode.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((SpecialInstructions == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[41].Value = ((string)(SpecialInstructions));
            }
            if ((ShippingTaxRate.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[42].Value = ((double)(ShippingTaxRate.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((SalesRepCode == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[43].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[43].Value = ((string)(SalesRepCode));
            }
            if ((Language == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[44].Value = ((string)(Language));
            }
            if ((RemoteIPAddr == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[45].Value = ((string)(RemoteIPAddr));
            }
            if ((PaymentStatusCode.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[46].Value = ((int)(PaymentStatusCode.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((PaymentStatusLastModified.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[47].Value = ((System.DateTime)(PaymentStatusLastModified.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[47].Value = global::System.DBNull.Value;
            }
            if ((ShippingVATAmount.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[48].Value = ((double)(ShippingVATAmount.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[48].Value = global::System.DBNull.Value;
            }
            if ((VatIncluded.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[49].Value = ((bool)(VatIncluded.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[49].Value = global::System.DBNull.Value;
            }
            if ((EcotaxIncluded.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[50].Value = ((bool)(EcotaxIncluded.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[50].Value = global::System.DBNull.Value;
            }
            if ((CompanyVATNumber == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[51].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[51].Value = ((string)(CompanyVATNumber));
            }
            if ((SubTotalGrossLines.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[52].Value = ((double)(SubTotalGrossLines.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[52].Value = global::System.DBNull.Value;
            }
            if ((SubTotalNetLines.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[53].Value = ((double)(SubTotalNetLines.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[53].Value = global::System.DBNull.Value;
            }
            if ((GlobalDiscountRate.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[54].Value = ((double)(GlobalDiscountRate.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[54].Value = global::System.DBNull.Value;
            }
            if ((GlobalDiscountAmount.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[55].Value = ((double)(GlobalDiscountAmount.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((SubTotalVAT.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[56].Value = ((double)(SubTotalVAT.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[56].Value = global::System.DBNull.Value;
            }
            if ((ShippingPriceTaxExcl.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[57].Value = ((double)(ShippingPriceTaxExcl.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((ShippingPriceTaxIncl.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[58].Value = ((double)(ShippingPriceTaxIncl.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((EcoTaxAmountTaxIncl.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[59].Value = ((double)(EcoTaxAmountTaxIncl.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[59].Value = global::System.DBNull.Value;
            }
            if ((NetAmountDue.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[60].Value = ((double)(NetAmountDue.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[60].Value = global::System.DBNull.Value;
            }
            if ((CartCoupon == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[61].Value = ((string)(CartCoupon));
            }
            if ((ProgressStateID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[62].Value = ((int)(ProgressStateID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[62].Value = global::System.DBNull.Value;
            }
            ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[63].Value = ((System.DateTime)(Created));
            ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[64].Value = ((System.DateTime)(Modified));
            if ((SentToValnetia.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[65].Value = ((System.DateTime)(SentToValnetia.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[65].Value = global::System.DBNull.Value;
            }
            if ((ExportID == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[66].Value = ((string)(ExportID));
            }
            if ((InvoiceID == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[67].Value = ((string)(InvoiceID));
            }
            if ((InvoiceDate.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[68].Value = ((System.DateTime)(InvoiceDate.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[68].Value = global::System.DBNull.Value;
            }
            if ((InvoiceFileName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[69].Value = ((string)(InvoiceFileName));
            }
            if ((InternalNote == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[70].Value = ((string)(InternalNote));
            }
            if ((TotalWeight.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[71].Value = ((double)(TotalWeight.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[71].Value = global::System.DBNull.Value;
            }
            if ((ShippingID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[72].Value = ((int)(ShippingID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[72].Value = global::System.DBNull.Value;
            }
            if ((ShippingProcessorCode.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[73].Value = ((short)(ShippingProcessorCode.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[73].Value = global::System.DBNull.Value;
            }
            if ((ShippingParam1 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[74].Value = ((string)(ShippingParam1));
            }
            if ((ShippingParam2 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[75].Value = ((string)(ShippingParam2));
            }
            if ((ExportDate.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[76].Value = ((System.DateTime)(ExportDate.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[76].Value = global::System.DBNull.Value;
            }
            if ((BillingAddressFloor == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[77].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[77].Value = ((string)(BillingAddressFloor));
            }
            if ((BillingAddressBuilding == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[78].Value = ((string)(BillingAddressBuilding));
            }
            if ((BillingAddressStreet == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[79].Value = ((string)(BillingAddressStreet));
            }
            if ((BillingAddressOtherInfo == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[80].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[80].Value = ((string)(BillingAddressOtherInfo));
            }
            if ((ShippingAddressFloor == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[81].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[81].Value = ((string)(ShippingAddressFloor));
            }
            if ((ShippingAddressBuilding == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[82].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[82].Value = ((string)(ShippingAddressBuilding));
            }
            if ((ShippingAddressStreet == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[83].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[83].Value = ((string)(ShippingAddressStreet));
            }
            if ((ShippingAddressOtherInfo == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[84].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[84].Value = ((string)(ShippingAddressOtherInfo));
            }
            if ((FiscalCode == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[85].Value = ((string)(FiscalCode));
            }
            if ((BillingTitle == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[86].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[86].Value = ((string)(BillingTitle));
            }
            if ((ShippingTitle == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[87].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[87].Value = ((string)(ShippingTitle));
            }
            if ((FollowUp.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[88].Value = ((bool)(FollowUp.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[88].Value = global::System.DBNull.Value;
            }
            if ((SourceTypeID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[89].Value = ((byte)(SourceTypeID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[89].Value = global::System.DBNull.Value;
            }
            if ((SourceOrderID == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[90].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[90].Value = ((string)(SourceOrderID));
            }
            if ((CurrencyISOCode == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[91].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[91].Value = ((string)(CurrencyISOCode));
            }
            if ((AccountingTransfer.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[92].Value = ((bool)(AccountingTransfer.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[92].Value = global::System.DBNull.Value;
            }
            if ((TrackingNumber == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[93].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[93].Value = ((string)(TrackingNumber));
            }
            if ((PointOfSales == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[94].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[94].Value = ((string)(PointOfSales));
            }
            if ((DateOfDelivery.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[95].Value = ((System.DateTime)(DateOfDelivery.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[95].Value = global::System.DBNull.Value;
            }
            if ((DateOfPicking.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[96].Value = ((System.DateTime)(DateOfPicking.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((AppID == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[97].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[97].Value = ((string)(AppID));
            }
            if ((Shipped.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[98].Value = ((bool)(Shipped.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentTypeID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[99].Value = ((int)(ExportDocumentTypeID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[99].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentTypeName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[100].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[100].Value = ((string)(ExportDocumentTypeName));
            }
            if ((ExportDocumentStatusID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[101].Value = ((int)(ExportDocumentStatusID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[101].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentStatusName == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[102].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[102].Value = ((string)(ExportDocumentStatusName));
            }
            if ((InternalGUID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[103].Value = ((System.Guid)(InternalGUID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[103].Value = global::System.DBNull.Value;
            }
            if ((ProcessGUID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[104].Value = ((System.Guid)(ProcessGUID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((CustomFieldText1 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[105].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[105].Value = ((string)(CustomFieldText1));
            }
            if ((CustomFieldText2 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[106].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[106].Value = ((string)(CustomFieldText2));
            }
            if ((CustomFieldText3 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[107].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[107].Value = ((string)(CustomFieldText3));
            }
            if ((CustomFieldText4 == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[108].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[108].Value = ((string)(CustomFieldText4));
            }
            if ((CustomFieldNumeric1.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[109].Value = ((double)(CustomFieldNumeric1.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[109].Value = global::System.DBNull.Value;
            }
            if ((CustomFieldNumeric2.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[110].Value = ((double)(CustomFieldNumeric2.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[110].Value = global::System.DBNull.Value;
            }
            if ((CustomFieldDate.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[111].Value = ((System.DateTime)(CustomFieldDate.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[111].Value = global::System.DBNull.Value;
            }
            if ((ShippingUserAddressID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[112].Value = ((int)(ShippingUserAddressID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[112].Value = global::System.DBNull.Value;
            }
            if ((ShippingAddrLabel == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[113].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[113].Value = ((string)(ShippingAddrLabel));
            }
            if ((ExportDocumentID == null)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[114].Value = global::System.DBNull.Value;
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[114].Value = ((string)(ExportDocumentID));
            }
            if ((ExportDocumentTransformationDate.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[115].Value = ((System.DateTime)(ExportDocumentTransformationDate.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[115].Value = global::System.DBNull.Value;
            }
            if ((ExportDocumentOriginID.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[116].Value = ((int)(ExportDocumentOriginID.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesTaxRate.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[117].Value = ((double)(PaymentFeesTaxRate.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[117].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesTaxExc.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[118].Value = ((double)(PaymentFeesTaxExc.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesTaxInc.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[119].Value = ((double)(PaymentFeesTaxInc.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[119].Value = global::System.DBNull.Value;
            }
            if ((PaymentFeesVATAmount.HasValue == true)) {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[120].Value = ((double)(PaymentFeesVATAmount.Value));
            }
            else {
                ((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[120].Value = global::System.DBNull.Value;
            }
			if ((BillingStateName == null))
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[121].Value = global::System.DBNull.Value;
			}
			else
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[121].Value = ((string)(BillingStateName));
			}
			if ((ShippingStateName == null))
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[122].Value = global::System.DBNull.Value;
			}
			else
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[122].Value = ((string)(ShippingStateName));
			}
			if ((CashOnDelivery.HasValue == true))
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[123].Value = ((bool)(CashOnDelivery.Value));
			}
			else
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[123].Value = global::System.DBNull.Value;
			}
			if ((PMPTransactionID == null))
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[124].Value = global::System.DBNull.Value;
			}
			else
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[124].Value = ((string)(PMPTransactionID));
			}
			if ((DocType.HasValue == true))
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[125].Value = ((byte)(DocType.Value));
			}
			else
			{
				((global::System.Data.OleDb.OleDbCommand)(this.Adapter.InsertCommand)).Parameters[125].Value = global::System.DBNull.Value;
			}
			global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
			if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
						!= global::System.Data.ConnectionState.Open)) {
				this.Adapter.InsertCommand.Connection.Open();
			}
			int returnValue;
			try {
				returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
			}
			finally {
				if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
					this.Adapter.InsertCommand.Connection.Close();
				}
			}
			return returnValue;
        }
    }
}

#pragma warning restore 1591
