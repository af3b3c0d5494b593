using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;
using Ox.InternalConstants.Enum;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Represents an Identity for a Product.<br />
	/// </summary>
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot("ProductId")]
	[XmlInclude(typeof(ProductEntity))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class ProductIdEntity : ValnetiaEntity, IProductIdEntity
	{
		#region Constructor(s)

		/// <summary>
		/// Default constructor.
		/// </summary>
		internal ProductIdEntity()
		{
			// All six option holders start non-null so callers and serializers can read or fill
			// OptionValues and OptionTypes without a null check; a caller may still assign null
			// through the setters.
			optionValues1 = new OptionValuesEntity();
			optionValues2 = new OptionValuesEntity();
			optionValues3 = new OptionValuesEntity();
			optionTypes1 = new OptionTypesEntity();
			optionTypes2 = new OptionTypesEntity();
			optionTypes3 = new OptionTypesEntity();
		}

		/// <summary>
		/// Constructor with Valnetia SiteID and ValnetiaProductID.
		/// </summary>
		/// <param name="oxId"></param>
		internal ProductIdEntity(int? oxId)
		{
			// Same initialisation as the default constructor, plus the identity; keep both option
			// blocks in step when adding an option slot.
			OxId = oxId;
			optionValues1 = new OptionValuesEntity();
			optionValues2 = new OptionValuesEntity();
			optionValues3 = new OptionValuesEntity();
			optionTypes1 = new OptionTypesEntity();
			optionTypes2 = new OptionTypesEntity();
			optionTypes3 = new OptionTypesEntity();
		}

		#endregion

		#region Explicite Interface Members

		/// <summary>
		/// The interface setters cast to the concrete type, so assigning an IOptionValuesEntity
		/// that is not an OptionValuesEntity throws InvalidCastException.
		/// </summary>
		IOptionValuesEntity IProductIdEntity.OptionValues1
		{
			get { return optionValues1; }
			set { optionValues1 = (OptionValuesEntity)value; }
		}

		IOptionValuesEntity IProductIdEntity.OptionValues2
		{
			get { return optionValues2; }
			set { optionValues2 = (OptionValuesEntity)value; }
		}

		IOptionValuesEntity IProductIdEntity.OptionValues3
		{
			get { return optionValues3; }
			set { optionValues3 = (OptionValuesEntity)value; }
		}

		/// <summary>
		/// Unlike the value slots, the type slots go through the public properties rather than the
		/// fields, so any logic later added to those setters also runs for interface callers.
		/// </summary>
		IOptionTypesEntity IProductIdEntity.OptionTypes1
		{
			get { return OptionTypes1; }
			set { OptionTypes1 = (OptionTypesEntity)value; }
		}

		IOptionTypesEntity IProductIdEntity.OptionTypes2
		{
			get { return OptionTypes2; }
			set { OptionTypes2 = (OptionTypesEntity)value; }
		}

		IOptionTypesEntity IProductIdEntity.OptionTypes3
		{
			get { return OptionTypes3; }
			set { OptionTypes3 = (OptionTypesEntity)value; }
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or set the product item SKU.
		/// </summary>
		[ServicePropertyInfos(Order = 1)]
		[SEOuseful(BestPractice = true, BestPosition = 1)]
		public string ItemSKU
		{
			get { return itemSKU; }
			set { itemSKU = value; }
		}

		/// <summary>
		/// ServicePropertyInfos Order values are not contiguous and not in declaration order: types
		/// and values interleave as 31..36, so OptionTypesN sits just before OptionValuesN.
		/// </summary>
		[SEOuseful]
		[ServicePropertyInfos(Order = 220)]
		public string ProductLanguage
		{
			get { return productLanguage; }
			set { productLanguage = value; }
		}

		/// <summary>
		/// Gets or Sets the Resource Value 1, can be a number, text, ... depends of the Resource Type
		/// </summary>
		[ServicePropertyInfos(Order = 32)]
		public OptionValuesEntity OptionValues1
		{
			get { return optionValues1; }
			set { optionValues1 = value; }
		}
		/// <summary>
		/// Gets or Sets the Resource Value 2, can be a number, text, ... depends of the Resource Type
		/// </summary>
		[ServicePropertyInfos(Order = 34)]
		public OptionValuesEntity OptionValues2
		{
			get { return optionValues2; }
			set { optionValues2 = value; }
		}

		/// <summary>
		/// Gets or Sets the Resource Value 3, can be a number, text, ... depends of the Resource Type
		/// </summary>
		[ServicePropertyInfos(Order = 36)]
		public OptionValuesEntity OptionValues3
		{
			get { return optionValues3; }
			set { optionValues3 = value; }
		}

		/// <summary>
		/// Groups the Resource Unity and Values of a Product
		/// </summary>
		[ServicePropertyInfos(Order = 31)]
		public OptionTypesEntity OptionTypes1
		{
			get { return optionTypes1; }
			set { optionTypes1 = value; }
		}
		/// <summary>
		/// Groups the Resource Unity and Values of a Product
		/// </summary>
		[ServicePropertyInfos(Order = 33)]
		public OptionTypesEntity OptionTypes2
		{
			get { return optionTypes2; }
			set { optionTypes2 = value; }
		}
		/// <summary>
		/// Groups the Resource Unity and Values of a Product
		/// </summary>
		[ServicePropertyInfos(Order = 35)]
		public OptionTypesEntity OptionTypes3
		{
			get { return optionTypes3; }
			set { optionTypes3 = value; }
		}

		/// <summary>
		/// Gets or set Product Parent.
		/// </summary>
		[ServicePropertyInfos(Order = 61)]
		public int? ParentItemID
		{
			get { return parentItemID; }
			set { parentItemID = value; }
		}
		/// <summary>
		/// Gets or set Product Parent item SKU.
		/// </summary>
		[ServicePropertyInfos(Order = 30)]
		public string ParentItemSKU
		{
			get { return parentItemSKU; }
			set { parentItemSKU = value; }
		}

		/// <summary>
		/// Gets or set Product Type.
		/// </summary>
		[ServicePropertyInfos(Order = 69)]
		[IgnoreServicePropertyInfos]
		public int? ProductType
		{
			// Marked IgnoreServicePropertyInfos even though it carries an Order, so the Order has
			// no effect while the ignore attribute stays.
			get { return productType; }
			set { productType = value; }
		}

		/// <summary>
		/// Used to save the source ID of a third party catalog
		/// </summary>
		[ServicePropertyInfos(Order = 999)]
		[IgnoreServicePropertyInfos]
		public int? ExternalSourceID
		{
			// Order 999 places it last if the ignore attribute is ever removed.
			get { return externalSourceID; }
			set { externalSourceID = value; }
		}

		#endregion

		#region Private Properties

		private string itemSKU;
		private string productLanguage;
		private OptionValuesEntity optionValues1;
		private OptionValuesEntity optionValues2;
		private OptionValuesEntity optionValues3;
		private OptionTypesEntity optionTypes1;
		private OptionTypesEntity optionTypes2;
		private OptionTypesEntity optionTypes3;
		private int? parentItemID;
		private int? productType;
		private string parentItemSKU;
		private int? externalSourceID;

		#endregion
	}
}
