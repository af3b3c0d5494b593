namespace Ox.SageMuranoConnector.Data
{
    using Ox.CRUDServices.Contracts;

    /// <summary>
    /// Represents the data containing the exports SageMurano
    /// configuration settings for the orders exports.
    /// </summary>
    /// <remarks>Can be coerced to <see cref="DataSageMuranoExportOrdersSettings"/>.</remarks>
    public interface IDataSageMuranoExportOrdersSettings
        : IValnetiaData
    {
        /// <summary>
        /// Mapping for  ItemComment
        /// </summary>
        string ItemComment
        {
            get;
            set;
        }

        /// <summary>
        /// Mapping for  ItemShipping
        /// </summary>
        string ItemShipping
        {
            get;
            set;
        }

        /// <summary>
        /// Language field.
        /// </summary>
        string Language
        {
            get;
            set;
        }

        /// <summary>
        /// Mapping for  MapCategoryDocNumber
        /// </summary>
        string MapCategoryDocNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Mapping for  MapPaymentCC
        /// </summary>
        short? MapPaymentCC
        {
            // The payment mappings are nullable shorts, where null means no mapping is set for
            // that payment method.
            get;
            set;
        }

        /// <summary>
        /// Mapping for  MapPaymentCheck
        /// </summary>
        short? MapPaymentCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Mapping for  MapPaymentMisc
        /// </summary>
        short? MapPaymentMisc
        {
            get;
            set;
        }

        /// <summary>
        /// Mapping for  MapPaymentPaypal
        /// </summary>
        short? MapPaymentPaypal
        {
            get;
            set;
        }

        /// <summary>
        /// Mapping for  MapPaymentWireTransfer
        /// </summary>
        short? MapPaymentWireTransfer
        {
            get;
            set;
        }

        /// <summary>
        /// Mapping for  MapWarehouse
        /// </summary>
        string MapWarehouse
        {
            get;
            set;
        }

        /// <summary>
        /// Represent the value for using a central account.
        /// </summary>
        bool MapCustomerCentralAccount
        {
            // When true, CustomerCentralAccount supplies the customer account used on export.
            get;
            set;
        }

        /// <summary>
        /// Represent the value for a central account for customer. 
        /// </summary>
        string CustomerCentralAccount
        {
            get;
            set;
        }

        /// <summary>
        /// Default VAT type for culture fr-FR, for sales export type
        /// </summary>
        string ExportSalesVATType
        {
            get;
            set;
        }

        /// <summary>
        /// Default SageMuranoTransactionTypeID for culture fr-FR,
        /// for sales export type
        /// </summary>
        byte ExportSalesTransactionTypeID
        {
            // Each VAT type is paired with a transaction type ID of the same sales category, and
            // the two should be configured together.
            get;
            set;
        }

        /// <summary>
        /// Default VAT type for culture fr-FR, for the sales Europe
        /// community with value added tax included excepted customer
        /// with VAT number.
        /// </summary>
        string EUVATIncSalesVATType
        {
            get;
            set;
        }

        /// <summary>
        /// Default SageMuranoTransactionTypeID for culture fr-FR,
        /// for the sales Europe community with value included.
        /// </summary>
        byte EUVATIncSalesTransactionTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Default VAT type for culture fr-FR, for the sales Europe
        /// community with value added tax excepted or included to
        /// customers with VAT number.
        /// </summary>
        string EUVATExcSalesVATType
        {
            get;
            set;
        }

        /// <summary>
        /// Default SageMuranoTransactionTypeID for culture fr-FR,
        /// for the sales Europe community with value added tax excepted
        /// or included to customers with VAT number.
        /// </summary>
        byte EUVATExcSalesTransactionTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Default VAT type for culture fr-FR, for the sales to Ceuta
        /// and Melilla.
        /// </summary>
        string CeutaAndMelillaVATType
        {
            get;
            set;
        }

        /// <summary>
        /// Default SageMuranoTransactionTypeID for culture fr-FR,
        /// for the sales to Ceuta and Melilla.
        /// </summary>
        byte CeutaAndMelillaTransactionTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Default VAT type for culture fr-FR, for the sales to the Canary
        /// island.
        /// </summary>
        string CanarySalesVATType
        {
            get;
            set;
        }

        /// <summary>
        /// Default SageMuranoTransactionTypeID for culture fr-FR,
        /// for the sales to the Canary islands.
        /// </summary>
        byte CanarySalesTransactionTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Default VAT type for culture fr-FR, for the local sales.
        /// </summary>
        string LocalSalesVATType
        {
            get;
            set;
        }

        /// <summary>
        /// Default SageMuranoTransactionTypeID for culture fr-FR,
        /// for the local sales.
        /// </summary>
        byte LocalSalesTransactionTypeID
        {
            get;
            set;
        }

        /// <summary>
        /// Default VAT to give default settings to a customer.
        /// </summary>
        string CustomerDefaultVATNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Prefix by customer.
        /// </summary>
        string CustomerAccountNumberPrefix
        {
            get;
            set;
        }

        /// <summary>
        /// Next customer idenfitier.
        /// </summary>
        string CustomerNextID
        {
            // The next customer identifier is held as a string, so any numbering format is up to
            // the code that consumes it.
            get;
            set;
        }

        /// <summary>
        /// Create an invoice.
        /// </summary>
        bool CreateInvoice
        {
            // Controls whether an invoice is created as part of the order export.
            get;
            set;
        }

        /// <summary>
        /// Mapping for the payment fees item.
        /// </summary>
        string ItemPaymentFees
        {
            get;
            set;
        }
    }
}
