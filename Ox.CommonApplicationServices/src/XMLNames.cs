namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// XML root names of the entities, as sent on the wire.
	/// </summary>
	internal static class XMLRootName
	{
		public const string AdvancedTaxRateList = "AdvancedTaxRateList";
		public const string CatalogAccessTypes = "CatalogAccessTypes";
		public const string ProductImageList = "ProductImageList";
		public const string ProductPackagingOptions = "ProductPackagingOptions";
		public const string TaskQueue = "TaskQueue";
		public const string TaxClass = "TaxClass";
		public const string TaxClassList = "TaxClassList";
		public const string TaxRate = "TaxRate";
		public const string TaxRateId = "TaxRateId";
		public const string TaxRule = "TaxRule";
		public const string UpdateItemStock = "UpdateItemStock";
		public const string UpdateItemStockList = "UpdateItemStockList";
	}

	/// <summary>
	/// XML names of the arrays held by the entities.
	/// </summary>
	internal static class XMLArrayName
	{
		public const string Errors = "Errors";
		public const string ImageList = "ImageList";
		public const string ProductTaxClassArray = "ProductTaxClassArray";
		public const string TaxClasseArray = "TaxClasseArray";
		public const string TaxRateArray = "TaxRateArray";
		public const string UserTaxClassArray = "UserTaxClassArray";
	}

	/// <summary>
	/// XML names of the items of those arrays.
	/// </summary>
	internal static class XMLArrayItemName
	{
		public const string Error = "Error";
		public const string Image = "Image";
		public const string ProductTaxClassOxID = "ProductTaxClassOxID";
		public const string TaxClass = "TaxClass";
		public const string TaxRateOxID = "TaxRateOxID";
		public const string UserTaxClassOxID = "UserTaxClassOxID";
	}

	/// <summary>
	/// XML names of repeated elements.
	/// </summary>
	internal static class XMLElementName
	{
		public const string CatalogAccessType = "CatalogAccessType";
	}
}
