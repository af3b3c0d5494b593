using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// The key a product is found by: SKU, language and up to three option type and value pairs.
    /// </summary>
    [XmlRoot("ProductId")]
    public interface IProductIdEntity : IProductIdentifEntity, System.IDisposable
    {
		#region accessor

		string ProductLanguage { get; set; }

		#region OptionTypes
		/// <summary>
		/// The option type to display for price, the shopper can
		/// choose this option using an option value selector
		/// </summary>
		IOptionTypesEntity OptionTypes1 { get; set; }
		/// <summary>
		/// The 2nd option type to display for price, the shopper can
		/// choose this option using an option value selector
		/// </summary>
		IOptionTypesEntity OptionTypes2 { get; set; }
		/// <summary>
		/// The 3rd option type to display for price, the shopper can
		/// choose this option using an option value selector
		/// </summary>
		IOptionTypesEntity OptionTypes3 { get; set; }
		#endregion

		#region OptionValues
		/// <summary>
		/// Value del Option Type 1
		/// </summary>
		IOptionValuesEntity OptionValues1 { get; set; }
		/// <summary>
		/// Value del Option Type 2
		/// </summary>
		IOptionValuesEntity OptionValues2 { get; set; }
		/// <summary>
		/// Value del Option Type 3
		/// </summary>
		IOptionValuesEntity OptionValues3 { get; set; }
		#endregion

		#region ProductType
		/// <summary>
		/// ParentItemSKU and ParentItemID link a variant to its parent product.
		/// </summary>
		Int32? ProductType { get; set; }

		string ParentItemSKU { get; set; }


		Int32? ParentItemID { get; set; }


		Int32? ExternalSourceID { get; set; }
		#endregion
		#endregion
	}
}
