/*
 * Lists the setting keys for the Ciel settings records: scheduler, phone check, sales
 * representative import, file path and credentials. It also covers warehouse choice, item and user
 * filters, numbering prefixes, export and payment mapping, languages and option handling. Each
 * value equals its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class CielSettingsFieldsName
    {
        public const String ActiveScheduler = "ActiveScheduler";
        public const String CheckPhone = "CheckPhone";
        public const String ImportSalesRepresentative = "ImportSalesRepresentative";
        public const String PathFileName = "PathFileName";
        public const String UserName = "UserName";
        public const String UserPassword = "UserPassword";
        public const String WarehouseSales = "WarehouseSales";
        public const String Warehouse = "Warehouse";
        /// <summary>
        /// Item filtering uses paired Start and End keys, one pair for categories and one for
        /// codes, plus stock and published keys beside them.
        /// </summary>
        public const String StartItemCategory = "StartItemCategory";
        public const String EndItemCategory = "EndItemCategory";
        public const String StartItemCode = "StartItemCode";
        public const String EndItemCode = "EndItemCode";
        public const String OnlyAvailableStock = "OnlyAvailableStock";
        public const String AvailableQtyInStock = "AvailableQtyInStock";
        public const String ItemPublished = "ItemPublished";
        public const String ChooseItemCategories = "ChooseItemCategories";
        public const String ChooseWarehouse = "ChooseWarehouse";
        /// <summary>
        /// User filtering has Start and End category keys but only a StartUserCode key, with no
        /// matching EndUserCode key in this class.
        /// </summary>
        public const String StartUserCategory = "StartUserCategory";
        public const String ChooseUserCategories = "ChooseUserCategories";
        public const String EndUserCategory = "EndUserCategory";
        public const String StartUserCode = "StartUserCode";
        public const String UserType = "UserType";
        /// <summary>
        /// Numbering comes in prefix and number pairs for account refs, documents and payments,
        /// while items get only an ItemRefPrefix.
        /// </summary>
        public const String AccountRefPrefix = "AccountRefPrefix";
        public const String AccountRefNumber = "AccountRefNumber";
        public const String ItemRefPrefix = "ItemRefPrefix";
        public const String DocumentNumberPrefix = "DocumentNumberPrefix";
        public const String DocumentNumber = "DocumentNumber";
        public const String PaymentNumberPrefix = "PaymentNumberPrefix";
        public const String PaymentNumber = "PaymentNumber";
        public const String ExportToInvoice = "ExportToInvoice";
        /// <summary>
        /// Payment mapping here has four keys, Check, CC, Misc and WireTransfer; it has no Paypal
        /// key, unlike the Sage mapping in AccountFieldsName.
        /// </summary>
        public const String MapPaymentCheck = "MapPaymentCheck";
        public const String MapPaymentCC = "MapPaymentCC";
        public const String MapPaymentMisc = "MapPaymentMisc";
        public const String MapPaymentWireTransfer = "MapPaymentWireTransfer";
        public const String Languages = "Languages";
        public const String HandleOptions = "HandleOptions";
    }
}
