/*
 * Holds one persisted record of order-export settings whose private fields are bound to table
 * columns by their attributes, while the public properties only read and write those fields with
 * no checks or conversions. Because the attributes sit on the fields, they decide which column a
 * value comes from, not the property names. Payment maps are nullable shorts, and the six
 * sales-category transaction type IDs are plain bytes that start at 0. Building the record from an
 * identity sets AccountsId before it is saved.
 */
using System;

using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.CIL;

using Ox.SageMuranoConnector.Data;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Classes;

namespace Ox.SageMuranoConnector
{
    /// <summary>
    /// Loaded and saved through the "SageMuranoExportOrdersSettings" mapping with the connection
    /// string from config. Inserts and updates pass through both TriggerInfosData and
    /// TriggerCheckValnetiaData, while selects and deletes pass only through
    /// TriggerCheckValnetiaData, so removing one attribute drops only that handler for that query.
    /// </summary>
    [ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [MapInfosOR("SageMuranoExportOrdersSettings")]

    [HandlerQueryUpdate(typeof(TriggerInfosData))]
    [HandlerQueryInsert(typeof(TriggerInfosData))]

    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData))]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData))]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData))]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData))]
    public class DataSageMuranoExportOrdersSettings : BaseInfosData, IDataSageMuranoExportOrdersSettings
    {

        #region Field
        /// <summary>
        /// Every field carries the same pair: the column name in FieldMapping and the same name in
        /// ContratDataMemberCIL with true and IgnoreCase set. Renaming a column means changing both
        /// strings.
        /// </summary>
        [FieldMapping("Language")]
        [ContratDataMemberCIL("Language", true, IgnoreCase = true)]
        private string language;

        /// <summary>
        /// Kept apart from the MapCustomerCentralAccount flag. The flag is a bool and this is the
        /// account text itself, null until loaded or set.
        /// </summary>
        [FieldMapping("CustomerCentralAccount")]
        [ContratDataMemberCIL("CustomerCentralAccount", true, IgnoreCase = true)]
        private string customerCentralAccount;

        /// <summary>
        /// The payment maps are short? rather than short, so a record with no mapping for a payment
        /// kind keeps null instead of 0. Readers must check HasValue before using the number.
        /// </summary>
        [FieldMapping("MapPaymentCheck")]
        [ContratDataMemberCIL("MapPaymentCheck", true, IgnoreCase = true)]
        private short? mapPaymentCheck;

        [FieldMapping("MapPaymentCC")]
        [ContratDataMemberCIL("MapPaymentCC", true, IgnoreCase = true)]
        private short? mapPaymentCC;

        [FieldMapping("MapPaymentMisc")]
        [ContratDataMemberCIL("MapPaymentMisc", true, IgnoreCase = true)]
        private short? mapPaymentMisc;

        /// <summary>
        /// Warehouse and document category maps are strings, unlike the numeric payment maps, so
        /// they are stored exactly as entered.
        /// </summary>
        [FieldMapping("MapWarehouse")]
        [ContratDataMemberCIL("MapWarehouse", true, IgnoreCase = true)]
        private string mapWarehouse;

        [FieldMapping("MapCategoryDocNumber")]
        [ContratDataMemberCIL("MapCategoryDocNumber", true, IgnoreCase = true)]
        private string mapCategoryDocNumber;

        [FieldMapping("MapPaymentWireTransfer")]
        [ContratDataMemberCIL("MapPaymentWireTransfer", true, IgnoreCase = true)]
        private short? mapPaymentWireTransfer;

        [FieldMapping("MapPaymentPayPal")]
        [ContratDataMemberCIL("MapPaymentPayPal", true, IgnoreCase = true)]
        private short? mapPaymentPayPal;

        [FieldMapping("ItemComment")]
        [ContratDataMemberCIL("ItemComment", true, IgnoreCase = true)]
        private string itemComment;

        [FieldMapping("ItemShipping")]
        [ContratDataMemberCIL("ItemShipping", true, IgnoreCase = true)]
        private string itemShipping;

        /// <summary>
        /// A non-nullable bool, so an unset flag reads as false.
        /// </summary>
        [FieldMapping("MapCustomerCentralAccount")]
        [ContratDataMemberCIL("MapCustomerCentralAccount", true, IgnoreCase = true)]
        private bool mapCustomerCentralAccount;

        [FieldMapping("CustomerDefaultAccountingRoot")]
        [ContratDataMemberCIL("CustomerDefaultAccountingRoot", true, IgnoreCase = true)]
        private string customerDefaultAccountingRoot;

        [FieldMapping("CustomerAccountNumberPrefix")]
        [ContratDataMemberCIL("CustomerAccountNumberPrefix", true, IgnoreCase = true)]
        private string customerAccountNumberPrefix;

        [FieldMapping("CustomerDefaultVATNumber")]
        [ContratDataMemberCIL("CustomerDefaultVATNumber", true, IgnoreCase = true)]
        private string customerDefaultVATNumber;

        /// <summary>
        /// The transaction type IDs are non-nullable bytes holding 0 to 255. A record that never
        /// set one reads 0, which the type cannot tell apart from a stored 0.
        /// </summary>
        [FieldMapping("LocalSalesTransactionTypeID")]
        [ContratDataMemberCIL("LocalSalesTransactionTypeID", true, IgnoreCase = true)]
        private byte localSalesTransactionTypeID;

        /// <summary>
        /// Each VAT type string pairs with the transaction type ID above it. The pairs cover local,
        /// Canary, Ceuta and Melilla, EU VAT included, EU VAT excluded and export sales.
        /// </summary>
        [FieldMapping("LocalSalesVATType")]
        [ContratDataMemberCIL("LocalSalesVATType", true, IgnoreCase = true)]
        private string localSalesVATType;

        [FieldMapping("CanarySalesTransactionTypeID")]
        [ContratDataMemberCIL("CanarySalesTransactionTypeID", true, IgnoreCase = true)]
        private byte canarySalesTransactionTypeID;

        [FieldMapping("CanarySalesVATType")]
        [ContratDataMemberCIL("CanarySalesVATType", true, IgnoreCase = true)]
        private string canarySalesVATType;

        [FieldMapping("CeutaAndMelillaTransactionTypeID")]
        [ContratDataMemberCIL("CeutaAndMelillaTransactionTypeID", true, IgnoreCase = true)]
        private byte ceutaAndMelillaTransactionTypeID;

        [FieldMapping("CeutaAndMelillaVATType")]
        [ContratDataMemberCIL("CeutaAndMelillaVATType", true, IgnoreCase = true)]
        private string ceutaAndMelillaVATType;

        [FieldMapping("EUVATIncSalesTransactionTypeID")]
        [ContratDataMemberCIL("EUVATIncSalesTransactionTypeID", true, IgnoreCase = true)]
        private byte eUVATIncSalesTransactionTypeID;

        [FieldMapping("EUVATIncSalesVATType")]
        [ContratDataMemberCIL("EUVATIncSalesVATType", true, IgnoreCase = true)]
        private string eUVATIncSalesVATType;

        [FieldMapping("EUVATExcSalesTransactionTypeID")]
        [ContratDataMemberCIL("EUVATExcSalesTransactionTypeID", true, IgnoreCase = true)]
        private byte eUVATExcSalesTransactionTypeID;

        [FieldMapping("EUVATExcSalesVATType")]
        [ContratDataMemberCIL("EUVATExcSalesVATType", true, IgnoreCase = true)]
        private string eUVATExcSalesVATType;

        [FieldMapping("ExportSalesTransactionTypeID")]
        [ContratDataMemberCIL("ExportSalesTransactionTypeID", true, IgnoreCase = true)]
        private byte exportSalesTransactionTypeID;

        [FieldMapping("ExportSalesVATType")]
        [ContratDataMemberCIL("ExportSalesVATType", true, IgnoreCase = true)]
        private string exportSalesVATType;

        /// <summary>
        /// Held as text rather than a number, so any caller that counts with it must parse it and
        /// write the result back as a string.
        /// </summary>
        [FieldMapping("CustomerNextID")]
        [ContratDataMemberCIL("CustomerNextID", true, IgnoreCase = true)]
        private string customerNextID;


        #endregion

        #region IDataSageMuranoExportOrdersSettings Members

        /// <summary>
        /// Get or Set
        /// </summary>
        [FieldMapping("CreateInvoice")]
        [ContratDataMemberCIL("CreateInvoice", true, IgnoreCase = true)]
        public bool CreateInvoice { get; set; }

        /// <summary>
        /// Get or Set
        /// </summary>
        [FieldMapping("ItemPaymentFees")]
        [ContratDataMemberCIL("ItemPaymentFees", true, IgnoreCase = true)]
        public string ItemPaymentFees { get; set; }

        /// <summary>
        /// Unlike CreateInvoice and ItemPaymentFees above, which carry their mapping attributes on
        /// the auto-properties, this property and the ones after it carry none. Their column
        /// binding lives on the backing field.
        /// </summary>
        public string ItemComment
        {
            get { return itemComment; }
            set { itemComment = value; }
        }


        /// <summary>
        /// The property is spelled Paypal while the field and column use PayPal. Renaming the
        /// property leaves storage unchanged, but renaming the field's mapping string does not.
        /// </summary>
        public short? MapPaymentPaypal
        {
            get { return mapPaymentPayPal; }
            set { mapPaymentPayPal = value; }
        }

        public String Language
        {
            get { return language; }
            set { language = value; }
        }

        public short? MapPaymentWireTransfer
        {
            get { return mapPaymentWireTransfer; }
            set { mapPaymentWireTransfer = value; }
        }

        public string MapCategoryDocNumber
        {
            get { return mapCategoryDocNumber; }
            set { mapCategoryDocNumber = value; }
        }

        public string MapWarehouse
        {
            get { return mapWarehouse; }
            set { mapWarehouse = value; }
        }

        /// <summary>
        /// Like the other payment maps, this returns the stored short? unchanged, so null passes
        /// straight through to callers.
        /// </summary>
        public short? MapPaymentMisc
        {
            get { return mapPaymentMisc; }
            set { mapPaymentMisc = value; }
        }

        public short? MapPaymentCC
        {
            get { return mapPaymentCC; }
            set { mapPaymentCC = value; }
        }

        public short? MapPaymentCheck
        {
            get { return mapPaymentCheck; }
            set { mapPaymentCheck = value; }
        }
        
        public string CustomerDefaultAccountingRoot
        {
            get { return customerDefaultAccountingRoot; }
            set { customerDefaultAccountingRoot = value; }
        }

        public string CustomerAccountNumberPrefix
        {
            get { return customerAccountNumberPrefix; }
            set { customerAccountNumberPrefix = value; }
        }

        public string CustomerCentralAccount
        {
            get { return customerCentralAccount; }
            set { customerCentralAccount = value; }
        }

        /// <summary>
        /// Only toggles the bool. It does not clear or fill CustomerCentralAccount.
        /// </summary>
        public bool MapCustomerCentralAccount
        {
            get { return mapCustomerCentralAccount; }
            set { mapCustomerCentralAccount = value; }
        }

        public string ItemShipping
        {
            get { return itemShipping; }
            set { itemShipping = value; }
        }

        public string ExportSalesVATType
        {
            get { return exportSalesVATType; }
            set { exportSalesVATType = value; }
        }

        /// <summary>
        /// The byte setters take any value from 0 to 255. Nothing here checks that the ID exists on
        /// the accounting side.
        /// </summary>
        public byte ExportSalesTransactionTypeID
        {
            get { return exportSalesTransactionTypeID; }
            set { exportSalesTransactionTypeID = value; }
        }

        public string CeutaAndMelillaVATType
        {
            get { return ceutaAndMelillaVATType; }
            set { ceutaAndMelillaVATType = value; }
        }

        public byte CeutaAndMelillaTransactionTypeID
        {
            get { return ceutaAndMelillaTransactionTypeID; }
            set { ceutaAndMelillaTransactionTypeID = value; }
        }

        public string CanarySalesVATType
        {
            get { return canarySalesVATType; }
            set { canarySalesVATType = value; }
        }

        public byte CanarySalesTransactionTypeID
        {
            get { return canarySalesTransactionTypeID; }
            set { canarySalesTransactionTypeID = value; }
        }

        public string LocalSalesVATType
        {
            get { return localSalesVATType; }
            set { localSalesVATType = value; }
        }

        public byte LocalSalesTransactionTypeID
        {
            get { return localSalesTransactionTypeID; }
            set { localSalesTransactionTypeID = value; }
        }

        public string CustomerDefaultVATNumber
        {
            get { return customerDefaultVATNumber; }
            set { customerDefaultVATNumber = value; }
        }

        public string EUVATIncSalesVATType
        {
            get { return eUVATIncSalesVATType; }
            set { eUVATIncSalesVATType = value; }
        }

        /// <summary>
        /// The EU properties are declared with VAT-excluded and VAT-included pairs interleaved.
        /// Keep each getter on the field with the matching Inc or Exc name.
        /// </summary>
        public byte EUVATExcSalesTransactionTypeID
        {
            get { return eUVATExcSalesTransactionTypeID; }
            set { eUVATExcSalesTransactionTypeID = value; }
        }

        public string EUVATExcSalesVATType
        {
            get { return eUVATExcSalesVATType; }
            set { eUVATExcSalesVATType = value; }
        }

        public byte EUVATIncSalesTransactionTypeID
        {
            get { return eUVATIncSalesTransactionTypeID; }
            set { eUVATIncSalesTransactionTypeID = value; }
        }

        /// <summary>
        /// Returns the stored text as it is. No increment or formatting happens here.
        /// </summary>
        public string CustomerNextID
        {
            get { return customerNextID; }
            set { customerNextID = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves AccountsId at whatever BaseInfosData starts it with. This constructor also does
        /// not stamp any dates.
        /// </summary>
        public DataSageMuranoExportOrdersSettings()
        {

        }

        /// <summary>
        /// Reads identity.AccountId with no null check, so a null identity throws
        /// NullReferenceException. Unlike the identity constructor of
        /// DataSageMuranoMapCharacteristics, it sets no Created or Modified date.
        /// </summary>
        public DataSageMuranoExportOrdersSettings(Sys.OxSecurity.IWSIdentity identity)
        {
            // Ties the record to the caller's account before any insert.
            AccountsId = identity.AccountId;
        }

        #endregion
    }
}
