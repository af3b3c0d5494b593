/*
 * Defines DataProduct, one flat record of the "Products" mapping. Each column is declared once,
 * either as a private field or as an auto-property, and carries two attributes: one naming the
 * column and one naming the contract member. Almost every public property only copies values to
 * and from its field. SaleIfOutOfStockScenarioFlags and BrandID are the two that add logic. The
 * class-level attributes attach trigger handlers that run before queries and declare a descending
 * ordering on Modified. No member here calls another, so behaviour beyond storing values comes
 * from whatever reads these attributes.
 */
#region Header
using System;
using System.Security;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Triggers;
#endregion
namespace Ox.WinCRUDServices
{
	/// <summary>
	/// Every insert, update, delete and select runs TriggerCheckValnetiaData before the real query,
	/// while TriggerInfosData runs only before inserts and updates. Reads use the read-uncommitted
	/// isolation level, so a select can see rows that another transaction has not yet committed.
	/// </summary>
	[MapInfosORAttribute("Products", Isolation = TransactionIsolation.ti_ReadUncommitted)]
	[HandlerQueryUpdateAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsertAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryDeleteAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsertAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQuerySelectAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryUpdateAttribute(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [OrderByMappingAttribute("Modified", Fields = "Modified", OrderByType = IxdeNia.Sys.ITCData.Data.ExpertSQL.TypeOrderBy.DESC)]
	public partial class DataProduct : BaseExternalData, IDataImagesListSettings, IDataImagesListHeader, IInfosData, IValnetiaData, IAgregatIdentity, IDataProduct, IDataProductHeader, IDataIdentifProduct, IDataProductQTY
	{
		#region IDataSkuSettings

		/// <summary>
		/// The string in each attribute sets the column and contract member name, so renaming the
		/// C# field or property leaves the mapping unchanged.
		/// </summary>
		[FieldMappingAttribute("ItemSKU")]
		[ContratDataMemberCILAttribute("ItemSKU", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string itemSKU;
		/// <summary>
		/// Stock figures are double? rather than an integer type, so a fractional count such as 2.5
		/// can be held. Null stays distinct from 0, which lets an unset column be told apart from
		/// an empty stock.
		/// </summary>
		[FieldMappingAttribute("QuantityInStock")]
		[ContratDataMemberCILAttribute("QuantityInStock", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? quantityInStock;
		/// <summary>
		/// This is kept in its own column next to QuantityInStock. This class never combines the
		/// two values, so any arithmetic between them happens elsewhere.
		/// </summary>
		[FieldMappingAttribute("QtyInStockToAppend")]
		[ContratDataMemberCILAttribute("QtyInStockToAppend", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? qtyInStockToAppend;
		/// <summary>
		/// The reorder level uses the same double? pattern as QuantityInStock. This class never
		/// compares the two, so a reorder level above the stock figure, for example 10 against 3,
		/// is accepted and stored as given.
		/// </summary>
		[FieldMappingAttribute("QuantityReorder")]
		[ContratDataMemberCILAttribute("QuantityReorder", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? quantityReorder;
		/// <summary>
		/// This is likewise stored separately from QuantityReorder, with no derivation in this
		/// class.
		/// </summary>
		[FieldMappingAttribute("QtyReorderToAppend")]
		[ContratDataMemberCILAttribute("QtyReorderToAppend", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? qtyReorderToAppend;
		/// <summary>
		/// Weight and the three dimensions carry no unit here. Whatever unit the column holds
		/// passes straight through. No sign check is made, so a negative value such as -1.5 is
		/// stored unchanged.
		/// </summary>
		[FieldMappingAttribute("Weight")]
		[ContratDataMemberCILAttribute("Weight", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? weight;
		/// <summary>
		/// The field names height, width and length map to the DimensionHeight, DimensionWidth and
		/// DimensionLength columns. The public properties use the Dimension names.
		/// </summary>
		[FieldMappingAttribute("DimensionHeight")]
		[ContratDataMemberCILAttribute("DimensionHeight", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? height;
		/// <summary>
		/// The field is named width while its column, contract member and public property all use
		/// DimensionWidth. A search for the column name finds the attributes and the property but
		/// not this field name.
		/// </summary>
		[FieldMappingAttribute("DimensionWidth")]
		[ContratDataMemberCILAttribute("DimensionWidth", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? width;
		/// <summary>
		/// Like height and width, length and DimensionLength are two names for one value. The
		/// public property reads and writes this field directly, with no rounding or conversion.
		/// </summary>
		[FieldMappingAttribute("DimensionLength")]
		[ContratDataMemberCILAttribute("DimensionLength", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private double? length;
		/// <summary>
		/// Free text with no trimming or length check. Null and an empty string remain two
		/// different values after assignment.
		/// </summary>
		[FieldMappingAttribute("FamilyName")]
		[ContratDataMemberCILAttribute("FamilyName", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string familyName;
		/// <summary>
		/// The display flags below are bool?, so each has three states: true, false, and null for
		/// an unset column. A test such as ShowDaysToship == true treats null the same as false,
		/// while == false does not match null.
		/// </summary>
		[FieldMappingAttribute("ShowDaysToship")]
		[ContratDataMemberCILAttribute("ShowDaysToship", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool? showDaysToship;
		[FieldMappingAttribute("ShowInStockNote")]
		[ContratDataMemberCILAttribute("ShowInStockNote", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool? showInStockNote;
		[FieldMappingAttribute("ShowStockLevel")]
		[ContratDataMemberCILAttribute("ShowStockLevel", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool? showStockLevel;
		/// <summary>
		/// The digit and the mixed case in Show4OutOfStockonly are used as they stand in the field,
		/// the column, the contract member and the property.
		/// </summary>
		[FieldMappingAttribute("Show4OutOfStockonly")]
		[ContratDataMemberCILAttribute("Show4OutOfStockonly", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool? show4OutOfStockonly;
		/// <summary>
		/// This flag and SaleIfOutOfStockScenario are separate columns. Assigning a scenario does
		/// not change this flag, and setting this flag to true does not require a scenario to be
		/// present.
		/// </summary>
		[FieldMappingAttribute("SaleIfOutOfStock")]
		[ContratDataMemberCILAttribute("SaleIfOutOfStock", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool? saleIfOutOfStock;
		/// <summary>
		/// One field backs two properties. SaleIfOutOfStockScenario exposes it as int?, and
		/// SaleIfOutOfStockScenarioFlags exposes it as the enum. Only the int? property can store
		/// null here, because the enum setter always writes a number.
		/// </summary>
		[FieldMappingAttribute("SaleIfOutOfStockScenario")]
		[ContratDataMemberCILAttribute("SaleIfOutOfStockScenario", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private int? saleIfOutOfStockScenario;
		[FieldMappingAttribute("BrandName")]
		[ContratDataMemberCILAttribute("BrandName", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string brandName;
		/// <summary>
		/// Held as a raw int? with no enum view in this class, so any integer, including negative
		/// numbers, is accepted on assignment.
		/// </summary>
		[FieldMappingAttribute("ProductType")]
		[ContratDataMemberCILAttribute("ProductType", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private int? productType;
		/// <summary>
		/// The column is ZoomPosition but the contract member is ZoomPos. Filters and contracts
		/// must use ZoomPos, while SQL uses ZoomPosition.
		/// </summary>
		[FieldMappingAttribute("ZoomPosition")]
		[ContratDataMemberCILAttribute("ZoomPos", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private short? zoomPos;
		/// <summary>
		/// Image and zoom sizes are short, so values range from -32768 to 32767 and null means the
		/// column is unset.
		/// </summary>
		[FieldMappingAttribute("ImgHeight")]
		[ContratDataMemberCILAttribute("ImgHeight", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private short? imgHeight;
		/// <summary>
		/// Image width and height are independent columns. Changing one leaves the other as it was,
		/// so no aspect ratio is kept. Setting ImgWidth to 400 while ImgHeight stays 300 is
		/// allowed.
		/// </summary>
		[FieldMappingAttribute("ImgWidth")]
		[ContratDataMemberCILAttribute("ImgWidth", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private short? imgWidth;
		/// <summary>
		/// This is a byte, so stored values range from 0 to 255.
		/// </summary>
		[FieldMappingAttribute("ThumbnailChangeMode")]
		[ContratDataMemberCILAttribute("ThumbnailChangeMode", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private byte? thumbnailChangeMode;
		/// <summary>
		/// Only a width is mapped for thumbnails in this class. Any thumbnail height has to be
		/// derived elsewhere, because no column here holds it.
		/// </summary>
		[FieldMappingAttribute("ThumbnailImgWidth")]
		[ContratDataMemberCILAttribute("ThumbnailImgWidth", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private short? thumbnailImgWidth;
		/// <summary>
		/// The zoom height and width follow the same short? range and null rule as the image sizes
		/// above. Neither is checked against ZoomPos or the image dimensions.
		/// </summary>
		[FieldMappingAttribute("ZoomHeight")]
		[ContratDataMemberCILAttribute("ZoomHeight", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private short? zoomHeight;
		[FieldMappingAttribute("ZoomWidth")]
		[ContratDataMemberCILAttribute("ZoomWidth", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private short? zoomWidth;

		/// <summary>
		/// The SKU passes straight through on get and set, with no trimming, case folding or
		/// uniqueness check. Two instances can therefore hold the same SKU as far as this class is
		/// concerned.
		/// </summary>
		public string ItemSKU
		{
			get { return itemSKU; }
			set { itemSKU = value; }
		}

		/// <summary>
		/// In this region each accessor simply copies a value into or out of its mapped field. A
		/// value assigned here is exactly what the field holds afterwards, with no rounding of
		/// doubles.
		/// </summary>
		public double? QuantityInStock
		{
			get { return quantityInStock; }
			set { quantityInStock = value; }
		}

		public double? QuantityReorder
		{
			get { return quantityReorder; }
			set { quantityReorder = value; }
		}

		public double? Weight
		{
			get { return weight; }
			set { weight = value; }
		}

		public double? DimensionHeight
		{
			get { return height; }
			set { height = value; }
		}

		public double? DimensionWidth
		{
			get { return width; }
			set { width = value; }
		}

		public double? DimensionLength
		{
			get { return length; }
			set { length = value; }
		}

		public string FamilyName
		{
			get { return familyName; }
			set { familyName = value; }
		}

		/// <summary>
		/// The bool? property keeps the null state of its field. Copying it into a plain bool needs
		/// GetValueOrDefault() or an explicit fallback, or the cast throws when the value is null.
		/// </summary>
		public bool? ShowDaysToship
		{
			get { return showDaysToship; }
			set { showDaysToship = value; }
		}

		public bool? ShowInStockNote
		{
			get { return showInStockNote; }
			set { showInStockNote = value; }
		}

		public bool? ShowStockLevel
		{
			get { return showStockLevel; }
			set { showStockLevel = value; }
		}

		public bool? Show4OutOfStockonly
		{
			get { return show4OutOfStockonly; }
			set { show4OutOfStockonly = value; }
		}

		public bool? SaleIfOutOfStock
		{
			get { return saleIfOutOfStock; }
			set { saleIfOutOfStock = value; }
		}

		/// <summary>
		/// Worked example: after SaleIfOutOfStockScenario = 5, the flags property returns the enum
		/// value whose number is 5, whether or not 5 is a defined combination. After
		/// SaleIfOutOfStockScenario = null, reading the flags property throws.
		/// </summary>
		public int? SaleIfOutOfStockScenario
		{
			get { return saleIfOutOfStockScenario; }
			set { saleIfOutOfStockScenario = value; }
		}

		/// <summary>
		/// This gives a typed view of the same backing field as SaleIfOutOfStockScenario, so a
		/// write through either property is seen by the other.
		/// </summary>
		public SaleIfOutOfStockScenarioFlags SaleIfOutOfStockScenarioFlags
		{
			// Reading this requires a stored scenario value. When saleIfOutOfStockScenario is
			// null, .Value throws InvalidOperationException. Any int casts to the enum without a
			// check, so values outside the defined flags pass through unchanged.
			get { return (SaleIfOutOfStockScenarioFlags)saleIfOutOfStockScenario.Value; }
			// Writing always stores a non-null int. After that, SaleIfOutOfStockScenario returns
			// that number, for example 3 for a flags value of 3.
			set { saleIfOutOfStockScenario = (int)value; }
		}

		/// <summary>
		/// The "to append" quantity is read and written on its own. Setting it leaves
		/// QuantityInStock unchanged in this object.
		/// </summary>
		public double? QtyInStockToAppend
		{
			get { return qtyInStockToAppend; }
			set { qtyInStockToAppend = value; }
		}

		public double? QtyReorderToAppend
		{
			get { return qtyReorderToAppend; }
			set { qtyReorderToAppend = value; }
		}

		public string BrandName
		{
			get { return brandName; }
			set { brandName = value; }
		}

		/// <summary>
		/// This property has no backing field or mapping attribute. It always reads -1 and discards
		/// whatever is assigned.
		/// </summary>
		public int? BrandID
		{
			// Because the getter returns a constant, BrandName may hold any name while BrandID
			// still reads -1 for every instance.
			get { return -1; }
			// An assignment such as BrandID = 42 compiles and runs without error, yet a read
			// straight afterwards still returns -1.
			set { }
		}

		public int? ProductType
		{
			get { return productType; }
			set { productType = value; }
		}

		/// <summary>
		/// C# callers use ZoomPos, which matches the contract member name rather than the
		/// ZoomPosition column name.
		/// </summary>
		public short? ZoomPos
		{
			get { return zoomPos; }
			set { zoomPos = value; }
		}

		public short? ImgHeight
		{
			get { return imgHeight; }
			set { imgHeight = value; }
		}

		public short? ImgWidth
		{
			get { return imgWidth; }
			set { imgWidth = value; }
		}

		/// <summary>
		/// A byte? cannot take 256 without an explicit cast. An unchecked cast of an int variable
		/// holding 256 wraps to 0, and in a checked context the same cast throws OverflowException.
		/// </summary>
		public byte? ThumbnailChangeMode
		{
			get { return thumbnailChangeMode; }
			set { thumbnailChangeMode = value; }
		}

		public short? ThumbnailImgWidth
		{
			get { return thumbnailImgWidth; }
			set { thumbnailImgWidth = value; }
		}

		public short? ZoomHeight
		{
			get { return zoomHeight; }
			set { zoomHeight = value; }
		}

		public short? ZoomWidth
		{
			get { return zoomWidth; }
			set { zoomWidth = value; }
		}

		#endregion

		#region Variations
		/// <summary>
		/// There are three option type/value/code slots, numbered 1 to 3. Each slot's ID and code
		/// are separate columns that this class does not cross-check.
		/// </summary>
		[ContratDataMemberCILAttribute("OptionTypeID1", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionTypeID1")]
		private int? optionTypeID1;
		/// <summary>
		/// The option slots are independent. Slot 2 may be set while slot 1 is null, and nothing
		/// here moves values down to close such a gap.
		/// </summary>
		[ContratDataMemberCILAttribute("OptionTypeID2", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionTypeID2")]
		private int? optionTypeID2;
		[ContratDataMemberCILAttribute("OptionTypeID3", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionTypeID3")]
		private int? optionTypeID3;
		/// <summary>
		/// Each value ID is paired with the type ID of the same number only by name. This class
		/// does not verify that a value belongs to its type.
		/// </summary>
		[ContratDataMemberCILAttribute("OptionValueID1", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionValueID1")]
		private int? optionValueID1;
		[ContratDataMemberCILAttribute("OptionValueID2", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionValueID2")]
		private int? optionValueID2;
		[ContratDataMemberCILAttribute("OptionValueID3", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionValueID3")]
		private int? optionValueID3;
		/// <summary>
		/// A three-state flag: default, not default, or unset. Whether only one variation per
		/// parent is marked default is left to code outside this class.
		/// </summary>
		[ContratDataMemberCILAttribute("OptionIsDefault", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionIsDefault")]
		private bool? optionIsDefault;
		/// <summary>
		/// Stored and returned as given, with null kept distinct from false.
		/// </summary>
		[ContratDataMemberCILAttribute("LinkedUpdating", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("LinkedUpdating")]
		private bool? linkedUpdating;
		/// <summary>
		/// The string codes sit beside the numeric value IDs of the same slot. A slot can hold a
		/// code without an ID, or an ID without a code, and both are stored.
		/// </summary>
		[ContratDataMemberCILAttribute("OptionValueCode1", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionValueCode1")]
		private string optionValueCode1;
		[ContratDataMemberCILAttribute("OptionValueCode2", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionValueCode2")]
		private string optionValueCode2;
		[ContratDataMemberCILAttribute("OptionValueCode3", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("OptionValueCode3")]
		private string optionValueCode3;
		/// <summary>
		/// A variation can point to its parent by SKU and by ID. These two are stored
		/// independently, and nothing here keeps them in step.
		/// </summary>
		[ContratDataMemberCILAttribute("ParentItemSKU", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("ParentItemSKU")]
		private string parentItemSKU;
		/// <summary>
		/// Null means no parent ID is recorded. A row with ParentID null and ParentItemSKU set is
		/// still representable, because neither value is derived from the other.
		/// </summary>
		[ContratDataMemberCILAttribute("ParentID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("ParentID")]
		private int? parentID;
		/// <summary>
		/// Two numbered int? columns that are stored independently, with no link to the option
		/// slots above.
		/// </summary>
		[ContratDataMemberCILAttribute("SageNoGamme1", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("SageNoGamme1")]
		private int? sageNoGamme1;
		[ContratDataMemberCILAttribute("SageNoGamme2", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("SageNoGamme2")]
		private int? sageNoGamme2;
		/// <summary>
		/// Kept as a string, so leading zeros survive, for example "0012345678905". No check digit
		/// is computed or verified here.
		/// </summary>
		[ContratDataMemberCILAttribute("EANCode", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("EANCode")]
		private string eANCode;
		/// <summary>
		/// Condition and Warranty are byte?, so assigned values range from 0 to 255, and null marks
		/// an unset column.
		/// </summary>
		[ContratDataMemberCILAttribute("Condition", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("Condition")]
		private byte? condition;
		[ContratDataMemberCILAttribute("Warranty", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("Warranty")]
		private byte? warranty;
		/// <summary>
		/// Unlike most members, this is non-nullable. A new instance holds 0 until a value is
		/// loaded or assigned.
		/// </summary>
		[ContratDataMemberCILAttribute("ObsoletePackagingQty", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("ObsoletePackagingQty")]
		private short obsoletePackagingQty;
		/// <summary>
		/// double? is binary floating point. A price such as 0.1 is held only approximately, and
		/// summing many cost prices can drift by tiny fractions.
		/// </summary>
		[ContratDataMemberCILAttribute("CostPrice", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("CostPrice")]
		private double? costPrice;
		/// <summary>
		/// Null and false differ here. A filter that hides products only when Visible == false will
		/// still pass a product whose Visible is null.
		/// </summary>
		[ContratDataMemberCILAttribute("Visible", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("Visible")]
		private bool? visible;
		/// <summary>
		/// Related, lower-end, higher-end and bundle lists are each held as a single string. This
		/// class does no splitting or parsing.
		/// </summary>
		[ContratDataMemberCILAttribute("RelatedItems", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("RelatedItems")]
		private string relatedItems;
		/// <summary>
		/// The list strings are held exactly as assigned, whatever separator or format they use.
		/// Null and an empty string remain different values.
		/// </summary>
		[ContratDataMemberCILAttribute("RelatedItemOf", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("RelatedItemOf")]
		private string relatedItemOf;
		[ContratDataMemberCILAttribute("LowerEndItems", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("LowerEndItems")]
		private string lowerEndItems;
		[ContratDataMemberCILAttribute("HigherEndItems", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("HigherEndItems")]
		private string higherEndItems;
		/// <summary>
		/// No range or uniqueness check. Negative positions, and two products with the same
		/// position, are both accepted.
		/// </summary>
		[ContratDataMemberCILAttribute("Position", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("Position")]
		private int? position;
		/// <summary>
		/// The NeedToUpdate flags are non-nullable bools and default to false on a new instance. A
		/// database null cannot be kept distinct from false here.
		/// </summary>
		[ContratDataMemberCILAttribute("RelatedItemsNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("RelatedItemsNeedToUpdate")]
		private bool relatedItemsNeedToUpdate;
		/// <summary>
		/// Each list has its own flag. Assigning RelatedItems through its setter does not raise
		/// RelatedItemsNeedToUpdate, so code that wants the flag set must assign it explicitly.
		/// </summary>
		[ContratDataMemberCILAttribute("RelatedItemOfNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("RelatedItemOfNeedToUpdate")]
		private bool relatedItemOfNeedToUpdate;
		[ContratDataMemberCILAttribute("LowerEndItemsNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("LowerEndItemsNeedToUpdate")]
		private bool lowerEndItemsNeedToUpdate;
		[ContratDataMemberCILAttribute("HigherEndItemsNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("HigherEndItemsNeedToUpdate")]
		private bool higherEndItemsNeedToUpdate;
		/// <summary>
		/// The manufacturer part number field is a plain string, stored without format checks.
		/// </summary>
		[ContratDataMemberCILAttribute("MPN", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("MPN")]
		private string mPN;

		/// <summary>
		/// The variation accessors below copy values straight to and from their fields. Setting one
		/// slot never clears or changes another slot.
		/// </summary>
		public int? OptionTypeID1
		{
			get { return optionTypeID1; }
			set { optionTypeID1 = value; }
		}

		public int? OptionTypeID2
		{
			get { return optionTypeID2; }
			set { optionTypeID2 = value; }
		}

		public int? OptionTypeID3
		{
			get { return optionTypeID3; }
			set { optionTypeID3 = value; }
		}

		public int? OptionValueID1
		{
			get { return optionValueID1; }
			set { optionValueID1 = value; }
		}

		public int? OptionValueID2
		{
			get { return optionValueID2; }
			set { optionValueID2 = value; }
		}

		public int? OptionValueID3
		{
			get { return optionValueID3; }
			set { optionValueID3 = value; }
		}

		public bool? OptionIsDefault
		{
			get { return optionIsDefault; }
			set { optionIsDefault = value; }
		}

		public bool? LinkedUpdating
		{
			get { return linkedUpdating; }
			set { linkedUpdating = value; }
		}

		public string OptionValueCode1
		{
			get { return optionValueCode1; }
			set { optionValueCode1 = value; }
		}

		public string OptionValueCode2
		{
			get { return optionValueCode2; }
			set { optionValueCode2 = value; }
		}

		public string OptionValueCode3
		{
			get { return optionValueCode3; }
			set { optionValueCode3 = value; }
		}

		/// <summary>
		/// Assigning a parent SKU leaves ParentID untouched, and the reverse holds too. Code that
		/// re-parents a variation must set both if it relies on both.
		/// </summary>
		public string ParentItemSKU
		{
			get { return parentItemSKU; }
			set { parentItemSKU = value; }
		}

		public int? ParentID
		{
			get { return parentID; }
			set { parentID = value; }
		}

		public int? SageNoGamme1
		{
			get { return sageNoGamme1; }
			set { sageNoGamme1 = value; }
		}

		public int? SageNoGamme2
		{
			get { return sageNoGamme2; }
			set { sageNoGamme2 = value; }
		}

		public string EANCode
		{
			get { return eANCode; }
			set { eANCode = value; }
		}

		public byte? Condition
		{
			get { return condition; }
			set { condition = value; }
		}

		public byte? Warranty
		{
			get { return warranty; }
			set { warranty = value; }
		}

		/// <summary>
		/// Because the type is short rather than short?, this property cannot express "unset".
		/// Assigning from an int above 32767 needs an explicit cast, which wraps in unchecked code,
		/// so 40000 becomes -25536.
		/// </summary>
		public short ObsoletePackagingQty
		{
			get { return obsoletePackagingQty; }
			set { obsoletePackagingQty = value; }
		}

		public int? Position
		{
			get { return position; }
			set { position = value; }
		}

		/// <summary>
		/// Returned exactly as stored, with no currency rounding. Any rounding for display or
		/// totals happens outside this class.
		/// </summary>
		public double? CostPrice
		{
			get { return costPrice; }
			set { costPrice = value; }
		}

		public bool? Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		public string RelatedItems
		{
			get { return relatedItems; }
			set { relatedItems = value; }
		}

		public string RelatedItemOf
		{
			get { return relatedItemOf; }
			set { relatedItemOf = value; }
		}

		public string LowerEndItems
		{
			get { return lowerEndItems; }
			set { lowerEndItems = value; }
		}

		public string HigherEndItems
		{
			get { return higherEndItems; }
			set { higherEndItems = value; }
		}

		/// <summary>
		/// The NeedToUpdate accessors are plain bool pass-throughs. Nothing in this class clears
		/// them after the matching list changes or after a save.
		/// </summary>
		public bool RelatedItemsNeedToUpdate
		{
			get { return relatedItemsNeedToUpdate; }
			set { relatedItemsNeedToUpdate = value; }
		}

		public bool RelatedItemOfNeedToUpdate
		{
			get { return relatedItemOfNeedToUpdate; }
			set { relatedItemOfNeedToUpdate = value; }
		}

		public bool HigherEndItemsNeedToUpdate
		{
			get { return higherEndItemsNeedToUpdate; }
			set { higherEndItemsNeedToUpdate = value; }
		}

		public bool LowerEndItemsNeedToUpdate
		{
			get { return lowerEndItemsNeedToUpdate; }
			set { lowerEndItemsNeedToUpdate = value; }
		}

		public string MPN
		{
			get { return mPN; }
			set { mPN = value; }
		}
		#endregion


		#region IInfosData

		/// <summary>
		/// The backing field duplicate, with its mapping attributes, is declared further down. This
		/// property is only the accessor.
		/// </summary>
		public bool Duplicate
		{
			// C# lets an accessor use a field declared later in the class, so the distance between
			// this getter and its field has no effect on behaviour.
			get { return duplicate; }
			set { duplicate = value; }
		}

		/// <summary>
		/// Category1NameExt is a separate column from Category1Name. Setting one never changes the
		/// other.
		/// </summary>
		[ContratDataMemberCILAttribute("Category1NameExt", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("Category1NameExt")]
		private string category1NameExt;

		public string Category1NameExt
		{
			get { return category1NameExt; }
			set { category1NameExt = value; }
		}

		/// <summary>
		/// Stored as a plain string with no format check, so leading zeros and letters are kept as
		/// given.
		/// </summary>
		[FieldMappingAttribute("AccountNumber")]
		[ContratDataMemberCILAttribute("AccountNumber", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string accountNumber;

		public string AccountNumber
		{
			get { return accountNumber; }
			set { accountNumber = value; }
		}
		/// <summary>
		/// From here on, the mapping attributes are on the auto-properties themselves because these
		/// have no explicit backing field.
		/// </summary>
		[FieldMappingAttribute("Category1Name")]
		[ContratDataMemberCILAttribute("Category1Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category1Name
		{
			get;
			set;
		}
		/// <summary>
		/// The category name slots run from 1 to 10 and are independent. A higher slot may be
		/// filled while a lower one is null.
		/// </summary>
		[FieldMappingAttribute("Category2Name")]
		[ContratDataMemberCILAttribute("Category2Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category2Name
		{
			get;
			set;
		}
		[FieldMappingAttribute("Category3Name")]
		[ContratDataMemberCILAttribute("Category3Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category3Name
		{
			get;
			set;
		}
		[FieldMappingAttribute("Category4Name")]
		[ContratDataMemberCILAttribute("Category4Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category4Name
		{
			get;
			set;
		}
		[FieldMappingAttribute("Category5Name")]
		[ContratDataMemberCILAttribute("Category5Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category5Name
		{
			get;
			set;
		}
		[FieldMappingAttribute("Category6Name")]
		[ContratDataMemberCILAttribute("Category6Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category6Name
		{
			get;
			set;
		}
		[FieldMappingAttribute("Category7Name")]
		[ContratDataMemberCILAttribute("Category7Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category7Name
		{
			get;
			set;
		}
		[FieldMappingAttribute("Category8Name")]
		[ContratDataMemberCILAttribute("Category8Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category8Name
		{
			get;
			set;
		}
		[FieldMappingAttribute("Category9Name")]
		[ContratDataMemberCILAttribute("Category9Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category9Name
		{
			get;
			set;
		}
		/// <summary>
		/// Names and IDs both provide ten slots, but the numbering differs. Names use 1 to 10,
		/// while CategoryID and CategoryParentID use an unnumbered member plus 1 to 9. Code that
		/// pairs them by number must allow for this offset.
		/// </summary>
		[FieldMappingAttribute("Category10Name")]
		[ContratDataMemberCILAttribute("Category10Name", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Category10Name
		{
			get;
			set;
		}
		/// <summary>
		/// A string rather than an int, so an external key such as "A-17" is stored unchanged.
		/// </summary>
		[FieldMappingAttribute("ExternalItemID")]
		[ContratDataMemberCILAttribute("ExternalItemID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalItemID
		{
			get;
			set;
		}
		/// <summary>
		/// CategoryID has no number, while CategoryID1 to CategoryID9 follow below. The same
		/// pattern applies to ExternalCategoryID and CategoryParentID.
		/// </summary>
		[FieldMappingAttribute("CategoryID")]
		[ContratDataMemberCILAttribute("CategoryID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID
		{
			get;
			set;
		}

		/// <summary>
		/// This is non-nullable, so it defaults to false.
		/// </summary>
		[FieldMappingAttribute("Duplicate")]
		[ContratDataMemberCILAttribute("Duplicate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool duplicate;
		/// <summary>
		/// Free text with no enforced format. This class does not check it against
		/// LinkedItemLanguage or any list of languages.
		/// </summary>
		[FieldMappingAttribute("Language")]
		[ContratDataMemberCILAttribute("Language", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string language;
		/// <summary>
		/// LinkedItemID, LinkedItemLanguage and LinkedItemSKU describe one linked record. They are
		/// set separately, and this class does not keep them consistent.
		/// </summary>
		[FieldMappingAttribute("LinkedItemID")]
		[ContratDataMemberCILAttribute("LinkedItemID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private int? linkedItemID;
		/// <summary>
		/// Any language string may be set here, including the same value as Language. No comparison
		/// between them is made.
		/// </summary>
		[FieldMappingAttribute("LinkedItemLanguage")]
		[ContratDataMemberCILAttribute("LinkedItemLanguage", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string linkedItemLanguage;
		[FieldMappingAttribute("LinkedItemSKU")]
		[ContratDataMemberCILAttribute("LinkedItemSKU", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string linkedItemSKU;

		/// <summary>
		/// Setting the linked SKU does not look up or change LinkedItemID. The two can disagree in
		/// memory until other code reconciles them.
		/// </summary>
		public string LinkedItemSKU
		{
			get { return linkedItemSKU; }
			set { linkedItemSKU = value; }
		}


		public string LinkedItemLanguage
		{
			get { return linkedItemLanguage; }
			set { linkedItemLanguage = value; }
		}

		public int? LinkedItemID
		{
			get { return linkedItemID; }
			set { linkedItemID = value; }
		}

		public string Language
		{
			get { return language; }
			set { language = value; }
		}
		/// <summary>
		/// Like the other NeedToUpdate flags, this one is a non-nullable bool that starts false.
		/// Assigning Facets does not change it.
		/// </summary>
		[ContratDataMemberCILAttribute("FacetsNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("FacetsNeedToUpdate")]
		private bool facetsNeedToUpdate;
		[ContratDataMemberCILAttribute("Facets", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		[FieldMappingAttribute("Facets")]
		private string facets;
		/// <summary>
		/// URLs are plain strings, not Uri, so they are neither parsed nor validated on set.
		/// Malformed text is stored exactly as given.
		/// </summary>
		[FieldMappingAttribute("RemoteURL")]
		[ContratDataMemberCILAttribute("RemoteURL", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string remoteURL;
		[FieldMappingAttribute("RemoteURLNeedToUpdate")]
		[ContratDataMemberCILAttribute("RemoteURLNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool remoteURLNeedToUpdate;
		/// <summary>
		/// Stored independently of RemoteURL and UrlExternalLink, and no URL here is derived from
		/// another.
		/// </summary>
		[FieldMappingAttribute("CanonicalURL")]
		[ContratDataMemberCILAttribute("CanonicalURL", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string canonicalURL;
		/// <summary>
		/// Free text with no check that it is a valid country code or has a fixed length.
		/// </summary>
		[FieldMappingAttribute("TaxCountryISOCode")]
		[ContratDataMemberCILAttribute("TaxCountryISOCode", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string taxCountryISOCode;
		/// <summary>
		/// Held as one string, in the same way as the related-item lists. BundlesNeedToUpdate is
		/// not raised when this changes.
		/// </summary>
		[FieldMappingAttribute("Bundles")]
		[ContratDataMemberCILAttribute("Bundles", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string bundles;
		[FieldMappingAttribute("BundlesNeedToUpdate")]
		[ContratDataMemberCILAttribute("BundlesNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private bool bundlesNeedToUpdate;
		[FieldMappingAttribute("UrlExternalLink")]
		[ContratDataMemberCILAttribute("UrlExternalLink", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string urlExternalLink;
		/// <summary>
		/// The two option code columns are separate strings with no link to OptionValueCode1 or
		/// OptionValueCode2.
		/// </summary>
		[FieldMappingAttribute("SageMuranoOption1Code")]
		[ContratDataMemberCILAttribute("SageMuranoOption1Code", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string sageMuranoOption1Code;
		[FieldMappingAttribute("SageMuranoOption2Code")]
		[ContratDataMemberCILAttribute("SageMuranoOption2Code", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		private string sageMuranoOption2Code;
		/// <summary>
		/// This is the only short in this group. The values range from -32768 to 32767.
		/// </summary>
		[FieldMappingAttribute("SageMuranoPackID")]
		[ContratDataMemberCILAttribute("SageMuranoPackID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
        private short? sageMuranoPackID;

		/// <summary>
		/// The numbered category IDs are separate auto-properties. Setting CategoryID1 does not
		/// change CategoryID or any Category1Name.
		/// </summary>
		[FieldMappingAttribute("CategoryID1")]
		[ContratDataMemberCILAttribute("CategoryID1", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID1
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID2")]
		[ContratDataMemberCILAttribute("CategoryID2", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID2
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID3")]
		[ContratDataMemberCILAttribute("CategoryID3", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID3
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID4")]
		[ContratDataMemberCILAttribute("CategoryID4", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID4
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID5")]
		[ContratDataMemberCILAttribute("CategoryID5", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID5
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID6")]
		[ContratDataMemberCILAttribute("CategoryID6", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID6
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID7")]
		[ContratDataMemberCILAttribute("CategoryID7", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID7
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID8")]
		[ContratDataMemberCILAttribute("CategoryID8", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID8
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryID9")]
		[ContratDataMemberCILAttribute("CategoryID9", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryID9
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID")]
		[ContratDataMemberCILAttribute("ExternalCategoryID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID1")]
		[ContratDataMemberCILAttribute("ExternalCategoryID1", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID1
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID2")]
		[ContratDataMemberCILAttribute("ExternalCategoryID2", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID2
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID3")]
		[ContratDataMemberCILAttribute("ExternalCategoryID3", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID3
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID4")]
		[ContratDataMemberCILAttribute("ExternalCategoryID4", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID4
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID5")]
		[ContratDataMemberCILAttribute("ExternalCategoryID5", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID5
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID6")]
		[ContratDataMemberCILAttribute("ExternalCategoryID6", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID6
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID7")]
		[ContratDataMemberCILAttribute("ExternalCategoryID7", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID7
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID8")]
		[ContratDataMemberCILAttribute("ExternalCategoryID8", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID8
		{
			get;
			set;
		}
		[FieldMappingAttribute("ExternalCategoryID9")]
		[ContratDataMemberCILAttribute("ExternalCategoryID9", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ExternalCategoryID9
		{
			get;
			set;
		}
		/// <summary>
		/// Parent category IDs are stored alongside the category IDs without any lookup. A parent
		/// value may be set with no matching category value.
		/// </summary>
		[FieldMappingAttribute("CategoryParentID")]
		[ContratDataMemberCILAttribute("CategoryParentID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID1")]
		[ContratDataMemberCILAttribute("CategoryParentID1", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID1
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID2")]
		[ContratDataMemberCILAttribute("CategoryParentID2", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID2
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID3")]
		[ContratDataMemberCILAttribute("CategoryParentID3", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID3
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID4")]
		[ContratDataMemberCILAttribute("CategoryParentID4", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID4
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID5")]
		[ContratDataMemberCILAttribute("CategoryParentID5", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID5
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID6")]
		[ContratDataMemberCILAttribute("CategoryParentID6", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID6
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID7")]
		[ContratDataMemberCILAttribute("CategoryParentID7", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID7
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID8")]
		[ContratDataMemberCILAttribute("CategoryParentID8", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID8
		{
			get;
			set;
		}
		[FieldMappingAttribute("CategoryParentID9")]
		[ContratDataMemberCILAttribute("CategoryParentID9", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? CategoryParentID9
		{
			get;
			set;
		}
		/// <summary>
		/// TaxClassID and TaxClassName are separate columns. No lookup from one to the other
		/// happens in this class.
		/// </summary>
		[FieldMappingAttribute("TaxClassID")]
		[ContratDataMemberCILAttribute("TaxClassID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? TaxClassID
		{
			get;
			set;
		}
		[FieldMappingAttribute("TaxClassName")]
		[ContratDataMemberCILAttribute("TaxClassName", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string TaxClassName
		{
			get;
			set;
		}
		/// <summary>
		/// This is non-nullable, so it defaults to false, like the other NeedToUpdate flags.
		/// </summary>
		[FieldMappingAttribute("TextAttributeNeedToUpdate")]
		[ContratDataMemberCILAttribute("TextAttributeNeedToUpdate", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public bool TextAttributeNeedToUpdate
		{
			get;
			set;
		}
		/// <summary>
		/// Assigning TextAttribute does not raise TextAttributeNeedToUpdate. Callers that rely on
		/// the flag must set it themselves.
		/// </summary>
		[FieldMappingAttribute("TextAttribute")]
		[ContratDataMemberCILAttribute("TextAttribute", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string TextAttribute
		{
			get;
			set;
		}
		/// <summary>
		/// A string rather than a number. No setter in this class fills it in automatically.
		/// </summary>
		[FieldMappingAttribute("UpdatedByAppID")]
		[ContratDataMemberCILAttribute("UpdatedByAppID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string UpdatedByAppID
		{
			get;
			set;
		}
		/// <summary>
		/// A single string that this class does not split or total, so any list format it uses is
		/// interpreted elsewhere.
		/// </summary>
		[FieldMappingAttribute("AmountTaxList")]
		[ContratDataMemberCILAttribute("AmountTaxList", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string AmountTaxList
		{
			get;
			set;
		}
		/// <summary>
		/// DateTime values are stored as given. This class does not convert kinds or time zones.
		/// </summary>
		[FieldMappingAttribute("DateOfAvailability")]
		[ContratDataMemberCILAttribute("DateOfAvailability", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public DateTime? DateOfAvailability
		{
			get;
			set;
		}
		/// <summary>
		/// Like Condition and Warranty, this byte? accepts values from 0 to 255 and uses null for
		/// an unset column.
		/// </summary>
		[FieldMappingAttribute("HighlightType")]
		[ContratDataMemberCILAttribute("HighlightType", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public byte? HighlightType
		{
			get;
			set;
		}
		/// <summary>
		/// A raw int? with no enum view in this class, so any integer can be stored.
		/// </summary>
		[FieldMappingAttribute("State")]
		[ContratDataMemberCILAttribute("State", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public int? State
		{
			get;
			set;
		}
		[FieldMappingAttribute("Comment")]
		[ContratDataMemberCILAttribute("Comment", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string Comment
		{
			get;
			set;
		}
		/// <summary>
		/// Stored as given. This class neither generates nor checks it.
		/// </summary>
		[FieldMappingAttribute("ProcessID")]
		[ContratDataMemberCILAttribute("ProcessID", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public string ProcessID
		{
			get;
			set;
		}
		/// <summary>
		/// Like DateOfAvailability, this changes only through assignment or loading. This class
		/// never stamps it with the current time.
		/// </summary>
		[FieldMappingAttribute("LastUpload")]
		[ContratDataMemberCILAttribute("LastUpload", Filter = FiltreContratDataMemberType.Get, IgnoreCase = true)]
		public DateTime? LastUpload
		{
			get;
			set;
		}
		/// <summary>
		/// These accessors come after the auto-properties but read fields declared earlier in the
		/// region. Declaration order does not affect what they return.
		/// </summary>
		public string SageMuranoOption2Code
		{
			get { return sageMuranoOption2Code; }
			set { sageMuranoOption2Code = value; }
		}
		public string SageMuranoOption1Code
		{
			get { return sageMuranoOption1Code; }
			set { sageMuranoOption1Code = value; }
		}
		public string UrlExternalLink
		{
			get { return urlExternalLink; }
			set { urlExternalLink = value; }
		}
		public bool BundlesNeedToUpdate
		{
			get { return bundlesNeedToUpdate; }
			set { bundlesNeedToUpdate = value; }
		}
		public string Bundles
		{
			get { return bundles; }
			set { bundles = value; }
		}
		public string TaxCountryISOCode
		{
			get { return taxCountryISOCode; }
			set { taxCountryISOCode = value; }
		}
		public string CanonicalURL
		{
			get { return canonicalURL; }
			set { canonicalURL = value; }
		}
		/// <summary>
		/// Assigning RemoteURL does not set this flag. The two properties are written separately.
		/// </summary>
		public bool RemoteURLNeedToUpdate
		{
			get { return remoteURLNeedToUpdate; }
			set { remoteURLNeedToUpdate = value; }
		}
		public string RemoteURL
		{
			get { return remoteURL; }
			set { remoteURL = value; }
		}
		public string Facets
		{
			get { return facets; }
			set { facets = value; }
		}
		public bool FacetsNeedToUpdate
		{
			get { return facetsNeedToUpdate; }
			set { facetsNeedToUpdate = value; }
		}

		#endregion

		/// <summary>
		/// This is declared outside the IInfosData region but exposes a field mapped inside it.
		/// </summary>
		public short? SageMuranoPackID
		{
			// Returns the short? field from the region above unchanged, and null when the column
			// is unset.
			get { return sageMuranoPackID; }
			set { sageMuranoPackID = value; }
		}

		/// <summary>
		/// The parameterless constructor lets the mapper create instances. All fields start at
		/// their defaults: null for nullable and reference members, and false or 0 for the rest.
		/// </summary>
		public DataProduct()
			: base()
		{
		}

		/// <summary>
		/// This constructor is internal, so only code in this assembly can bind an identity at
		/// construction. It passes the identity to BaseExternalData.
		/// </summary>
		internal DataProduct(IWSIdentity identity)
			: base(identity)
		{

		}
	}
}
