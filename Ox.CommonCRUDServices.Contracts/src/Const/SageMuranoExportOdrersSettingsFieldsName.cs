/*
 * Gathers string constants for one order-export settings group: payment and warehouse mappings,
 * special item keys, order and customer numbering defaults, and a transaction-type and VAT-type
 * pair for each kind of sale. Every value equals its identifier. As const fields they are inlined
 * into calling assemblies, so changing a string here requires rebuilding those callers.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageMuranoExportOdrersSettingsFieldsName
    {
        // Fields   
        public const string MapCustomerCentralAccount = "MapCustomerCentralAccount";
        /// <summary>
        /// The payment mapping keys cover check, card, an online wallet, miscellaneous and, a few
        /// lines down, wire transfer, each as a separate string.
        /// </summary>
        public const string MapPaymentCheck = "MapPaymentCheck";
        public const string MapPaymentCC = "MapPaymentCC";
        public const string MapPaymentPayPal = "MapPaymentPayPal";
        public const string MapPaymentMisc = "MapPaymentMisc";
        public const string MapWarehouse = "MapWarehouse";

        public const string MapCategoryDocNumber = "MapCategoryDocNumber";

        public const string MapPaymentWireTransfer = "MapPaymentWireTransfer";
        public const string Language = "Language";

        /// <summary>
        /// The item keys for comment and shipping come first; payment fees and the shipping check
        /// flag are declared at the end.
        /// </summary>
        public const string ItemComment = "ItemComment";
        public const string ItemShipping = "ItemShipping";

        public const string OrderPrefixNo = "OrderPrefixNo";
        public const string CustomerCentralAccount = "CustomerCentralAccount";
        public const string CustomerDefaultAccountingRoot = "CustomerDefaultAccountingRoot";
        public const string CustomerAccountNumberPrefix = "CustomerAccountNumberPrefix";
        public const string CustomerDefaultVATNumber = "CustomerDefaultVATNumber";

        /// <summary>
        /// Each sale kind gets a TransactionTypeID key followed by a VATType key, across six kinds:
        /// local, Canary, Ceuta and Melilla, two EU variants, and export. The Ceuta and Melilla
        /// pair omits the word Sales, so building these strings from one pattern would miss it.
        /// </summary>
        public const string LocalSalesTransactionTypeID = "LocalSalesTransactionTypeID";
        public const string LocalSalesVATType = "LocalSalesVATType";

        public const string CanarySalesTransactionTypeID = "CanarySalesTransactionTypeID";
        public const string CanarySalesVATType = "CanarySalesVATType";

        public const string CeutaAndMelillaTransactionTypeID = "CeutaAndMelillaTransactionTypeID";
        public const string CeutaAndMelillaVATType = "CeutaAndMelillaVATType";

        public const string EUVATIncSalesTransactionTypeID = "EUVATIncSalesTransactionTypeID";
        public const string EUVATIncSalesVATType = "EUVATIncSalesVATType";

        public const string EUVATExcSalesTransactionTypeID = "EUVATExcSalesTransactionTypeID";
        public const string EUVATExcSalesVATType = "EUVATExcSalesVATType";

        public const string ExportSalesTransactionTypeID = "ExportSalesTransactionTypeID";
        public const string ExportSalesVATType = "ExportSalesVATType";
        public const string CustomerNextID = "CustomerNextID";
        public const string CreateInvoice = "CreateInvoice";
        public const string ItemPaymentFees = "ItemPaymentFees";
        public const string ItemShippingChecked = "ItemShippingChecked";
    }
}
