using System;
using System.Collections.Generic;
using Ox.CommonApplicationServices;
using Ox.CommonCRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	/// <summary>
	/// The members of the product contract that the Products table has no column for. They are
	/// not mapped, so they carry values between services and are never read from or written to
	/// the local database.
	/// </summary>
	public partial class DataProduct
	{
		public int? CCode { get; set; }
		public int? CrossSellID { get; set; }
		public string CustomFieldName { get; set; }
		public int? CustomFieldType { get; set; }
		public int? DRuleID0 { get; set; }
		public int? DRuleID1 { get; set; }
		public int? DRuleID2 { get; set; }
		public int? DRuleID3 { get; set; }
		public int? DRuleID4 { get; set; }
		public int? DRuleID5 { get; set; }
		public int? DRuleID6 { get; set; }
		public int? DRuleID7 { get; set; }
		public int? DRuleID8 { get; set; }
		public int? DRuleID9 { get; set; }
		public DateTime? DateCreated { get; set; }
		public int? FamilyCatID { get; set; }
		public double? FileID { get; set; }
		public Nullable<int> ImageListID { get; set; }
		public IList<string> ImgFileName { get; set; }
		public Nullable<int> LangID { get; set; }
		public DateTime LastModified { get; set; }
		public int? LinkedSellID { get; set; }
		public int OptPropertyID { get; set; }
		public string Option1 { get; set; }
		public string Option2 { get; set; }
		public int? OptionPosition { get; set; }
		public double PackagingQty { get; set; }
		public double PackagingQty1 { get; set; }
		public double PackagingQty2 { get; set; }
		public double PackagingQty3 { get; set; }
		public double PackagingQty4 { get; set; }
		public double PackagingQty5 { get; set; }
		public double PackagingQty6 { get; set; }
		public double PackagingQty7 { get; set; }
		public double PackagingQty8 { get; set; }
		public double PackagingQty9 { get; set; }
		public byte? PackagingVersion { get; set; }
		public double? Price { get; set; }
		public double? Price1 { get; set; }
		public double? Price2 { get; set; }
		public double? Price3 { get; set; }
		public double? Price4 { get; set; }
		public double? Price5 { get; set; }
		public double? Price6 { get; set; }
		public double? Price7 { get; set; }
		public double? Price8 { get; set; }
		public double? Price9 { get; set; }
		public double? PriceStrike0 { get; set; }
		public double? PriceStrike1 { get; set; }
		public double? PriceStrike2 { get; set; }
		public double? PriceStrike3 { get; set; }
		public double? PriceStrike4 { get; set; }
		public double? PriceStrike5 { get; set; }
		public double? PriceStrike6 { get; set; }
		public double? PriceStrike7 { get; set; }
		public double? PriceStrike8 { get; set; }
		public double? PriceStrike9 { get; set; }
		public short? ReviewCount { get; set; }
		public short? ReviewRating { get; set; }
		public int? StockID { get; set; }
		public string TaskComment { get; set; }
		public int TaxRateCode { get; set; }
		public IList<string> ThumbnailImgFileName { get; set; }
		public int? Type { get; set; }
		public byte? UnitID { get; set; }
		public int? UpSellID { get; set; }
		public string Url { get; set; }
		public IList<string> ZoomImgFileName { get; set; }

		/// <summary>
		/// A typed view of the five stock display columns: each flag is set when its column is true.
		/// Writing sets each column from its flag.
		/// </summary>
		public ProductFlags StockFlags
		{
			get
			{
				ProductFlags flags = ProductFlags.None;
				if (show4OutOfStockonly == true) flags |= ProductFlags.Show4OutOfStockonly;
				if (saleIfOutOfStock == true) flags |= ProductFlags.SaleIfOutOfStock;
				if (showDaysToship == true) flags |= ProductFlags.ShowDaysToship;
				if (showInStockNote == true) flags |= ProductFlags.ShowInStockNote;
				if (showStockLevel == true) flags |= ProductFlags.ShowStockLevel;
				return flags;
			}
			set
			{
				show4OutOfStockonly = (value & ProductFlags.Show4OutOfStockonly) != 0;
				saleIfOutOfStock = (value & ProductFlags.SaleIfOutOfStock) != 0;
				showDaysToship = (value & ProductFlags.ShowDaysToship) != 0;
				showInStockNote = (value & ProductFlags.ShowInStockNote) != 0;
				showStockLevel = (value & ProductFlags.ShowStockLevel) != 0;
			}
		}

		/// <summary>
		/// The contract reads the default option as 1 or 0; null stays null.
		/// </summary>
		int? IDataProduct.OptionIsDefault
		{
			get { return OptionIsDefault.HasValue ? (OptionIsDefault.Value ? 1 : 0) : (int?)null; }
			set { OptionIsDefault = value.HasValue ? value.Value != 0 : (bool?)null; }
		}

		/// <summary>
		/// The header contract reads an unset product type as 0.
		/// </summary>
		int IDataProductHeader.ProductType
		{
			get { return ProductType ?? 0; }
			set { ProductType = value; }
		}
	}
}
