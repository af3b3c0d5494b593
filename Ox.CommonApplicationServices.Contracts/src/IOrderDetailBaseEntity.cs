using System;
using System.Xml.Serialization;
using Ox.InternalConstants.Enum;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Base order detail interface
    /// </summary>
    [XmlRoot("OrderDetail")]
    public interface IOrderDetailBaseEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity
    {
        /// <summary>
        /// Gets or sets the item ox ID.
        /// </summary>
        /// <value>The item ox ID.</value>
        Nullable<int> ItemOxID { get; set; }

        /// <summary>
        /// Gets or sets the item SKU.
        /// </summary>
        /// <value>The item SKU.</value>
    	string ItemSKU { get; set; }

        /// <summary>
        /// Gets or sets the item SKU original.
        /// </summary>
        /// <value>The item SKU original.</value>
    	string ItemSKUOriginal { get; set; }

        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        /// <value>The name of the item.</value>
    	string ItemName { get; set; }

        /// <summary>
        /// Gets or sets the gross price.
        /// </summary>
        /// <value>The gross price.</value>
        Nullable<double> GrossPrice { get; set; }

        /// <summary>
        /// Gets or sets the gross amount.
        /// </summary>
        /// <value>The gross amount.</value>
        Nullable<double> GrossAmount { get; set; }

        /// <summary>
        /// Gets or sets the tax rate.
        /// </summary>
        /// <value>The tax rate.</value>
        Nullable<double> TaxRate { get; set; }

        /// <summary>
        /// Gets or sets the discount rate.
        /// </summary>
        /// <value>The discount rate.</value>
        Nullable<double> DiscountRate { get; set; }

        /// <summary>
        /// Gets or sets the net price.
        /// </summary>
        /// <value>The net price.</value>
        Nullable<double> NetPrice { get; set; }

        /// <summary>
        /// Gets or sets the net amount.
        /// </summary>
        /// <value>The net amount.</value>
        Nullable<double> NetAmount { get; set; }

        /// <summary>
        /// Gets or sets the VAT amount.
        /// </summary>
        /// <value>The VAT amount.</value>
        Nullable<double> VATAmount { get; set; }

        /// <summary>
        /// Gets or sets the eco tax value tax included.
        /// </summary>
        /// <value>The eco tax value tax included.</value>
        Nullable<double> EcoTaxValueTaxIncl { get; set; }

        /// <summary>
        /// Gets or sets the attribute1 name.
        /// </summary>
        /// <value>The attribute1 name.</value>
    	string Attribute1Name { get; set; }

        /// <summary>
        /// Gets or sets the attribute1 value.
        /// </summary>
        /// <value>The attribute1 value.</value>
    	string Attribute1Value { get; set; }

        /// <summary>
        /// Gets or sets the attribute2 name.
        /// </summary>
        /// <value>The attribute2 name.</value>
    	string Attribute2Name { get; set; }

        /// <summary>
        /// Gets or sets the attribute2 value.
        /// </summary>
        /// <value>The attribute2 value.</value>
    	string Attribute2Value { get; set; }

        /// <summary>
        /// Gets or sets the name of the attribute text.
        /// </summary>
        /// <value>The name of the attribute text.</value>
    	string AttributeTextName { get; set; }

        /// <summary>
        /// Gets or sets the attribute text value.
        /// </summary>
        /// <value>The attribute text value.</value>
    	string AttributeTextValue { get; set; }

        /// <summary>
        /// Gets or sets the discount coupon.
        /// </summary>
        /// <value>The discount coupon.</value>
    	string DiscountCoupon { get; set; }

        /// <summary>
        /// Gets or sets the P DT opt ID.
        /// </summary>
        /// <value>The P DT opt ID.</value>
        Nullable<int> PdtOptID { get; set; }

        /// <summary>
        /// Gets or sets the item main image URL.
        /// </summary>
        /// <value>The item main image URL.</value>
    	string ItemMainImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the item thumbnail image URL.
        /// </summary>
        /// <value>The item thumbnail image URL.</value>
    	string ItemThumbnailImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the option1 name.
        /// </summary>
        /// <value>The option1 name.</value>
    	string Option1Name { get; set; }

        /// <summary>
        /// Gets or sets the option1 value code.
        /// </summary>
        /// <value>The option1 value code.</value>
    	string Option1Value { get; set; }

        /// <summary>
        /// Gets or sets the option2 name.
        /// </summary>
        /// <value>The option2 name.</value>
    	string Option2Name { get; set; }

        /// <summary>
        /// Gets or sets the option2 value code.
        /// </summary>
        /// <value>The option2 value code.</value>
    	string Option2Value { get; set; }

        /// <summary>
        /// Gets or sets the option3 name.
        /// </summary>
        /// <value>The option3 name.</value>
    	string Option3Name { get; set; }

        /// <summary>
        /// Gets or sets the option3 value code.
        /// </summary>
        /// <value>The option3 value code.</value>
    	string Option3Value { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [offered].
        /// </summary>
        /// <value><c>true</c> if [offered]; otherwise, <c>false</c>.</value>
        Nullable<bool> Offered { get; set; }

        /// <summary>
        /// Gets or sets the name packaging.
        /// </summary>
        /// <value>The name packaging.</value>
    	string PackagingName { get; set; }

        /// <summary>
        /// Gets or sets the order detail OX ID of the line witch the detailbundleitem is attached to .
        /// </summary>
        /// <value>The linked to.</value>
        Nullable<int> LinkedTo { get; set; }

        /// <summary>
        /// Gets or sets the EAN code.
        /// </summary>
        /// <value>The EAN code.</value>
        string EANCode { get; set; }

        /// <summary>
        /// Gets or sets the tax formula.
        /// The tax formula contains the tax values calculations in xml :
        ///   This xml will return as below :
        ///    XML : <TaxFormula><Global><taxId taxRate>Amount</taxId taxRate></Global></TaxFormula>
        /// </summary>
        /// <value>The tax formula.</value>
    	string TaxFormula { get; set; }

        /// <summary>
        /// Gets or sets the amount tax list in xml format
        /// </summary>
        /// <value>The amount tax list.</value>
        string AmountTaxList { get; set; }

        /// <summary>
        /// item delivery date
        /// May be Null if havn't any info from transporter
        /// </summary>
        Nullable<DateTime> ItemDeliveryDate { get; set; }


        /// <summary>
        /// The Height of a packaging
        /// </summary>
        /// <value>The dimension height.</value>
        Nullable<double> DimensionHeight { get; set; }

        /// <summary>
        /// The length of a packaging
        /// </summary>
        /// <value>The length of the dimension.</value>
        Nullable<double> DimensionLength { get; set; }

        /// <summary>
        /// The width of a packaging
        /// </summary>
        /// <value>The width of the dimension.</value>
        Nullable<double> DimensionWidth { get; set; }


        /// <summary>
        /// weight of a packaging
        /// </summary>
        /// <value>The weight.</value>
        Nullable<double> Weight { get; set; }

        /// <summary>
        /// Gets the order tax amount list (extended version of the AmountTax) to avoid serialization overload
        /// </summary>
        ItaxEntity[] OrderTaxAmountList { get; }
    }
}
