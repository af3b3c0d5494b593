using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;
using Ox.InternalConstants.Enum;
using Ox.InternalConstants;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Resources;

namespace Ox.CommonApplicationServices
{
	#region ShippingTypeListValidator Class

	/// <summary>
	/// Validates a ShippingTypeList object during a service execution.
	/// </summary>
	internal sealed class ShippingTypeListValidator : AbstractServiceValidatorBase<IShippingTypeListEntity>
	{
		#region Public / Protected Properties

		/// <summary>
		/// Returns a shared static handler set built once per type; no per-instance state.
		/// </summary>
		protected override EntityValidateHandlers<IShippingTypeListEntity> ValidateHandlers
		{
			get { return handlers; }
		}

		#endregion

		#region Private Static Properties

		private static readonly EntityValidateHandlers<IShippingTypeListEntity> handlers = init();

		#endregion

		#region Private Static Methods

		private static EntityValidateHandlers<IShippingTypeListEntity> init()
		{
			// The list validator registers no handlers, so validating a ShippingTypeList adds no
			// messages of its own.
			EntityValidateHandlers<IShippingTypeListEntity> handlers = new EntityValidateHandlers<IShippingTypeListEntity>();

			return handlers;
		}

		#endregion
	}

	#endregion

	#region ShippingTypeListEntity

	/// <summary>
	/// Represents a list of shipping type entity.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[XmlRoot("ShippingTypeList")]
	[ServiceValidator(typeof(ShippingTypeListValidator))]
	public class ShippingTypeListEntity : ValnetiaEntity, IShippingTypeListEntity
	{
		#region Constructor(s) / Destructor(s)

		/// <summary>
		/// Default Constructor.
		/// </summary>
		internal ShippingTypeListEntity()
			: base()
		{
			// Created once here and never replaced, so the property setter and dispose can rely on
			// it being non-null.
			shippingTypeList = new List<ShippingTypeEntity>();
		}

		/// <summary>
		/// Exceptionnal Dispose Implementation
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// Disposes every contained shipping type as well as emptying the list; the list owns
			// its items.
			CollectionUtils.ClearAndDispose(shippingTypeList);

			base.ExpliciteDispose();
		}

		#endregion

		#region Public Properties

		#region ShippingTypeList (ShippingTypeEntity [])

		/// <summary>
		/// Gets or sets the ShippingType List Organized By Site ID.
		/// </summary>
		[XmlArray("ShippingTypeIDs")]
		[XmlArrayItem("ShippingTypeID", Type = typeof(ShippingTypeEntity))]
		public ShippingTypeEntity[] ShippingTypeList
		{
			// ToArray returns a copy, so changing the returned array does not change the list;
			// replace items by assigning the whole array.
			get { return shippingTypeList.ToArray(); }
			set
			{
				// Existing items not present in the new array are disposed before the new ones are
				// added; items kept in the new array stay alive. A null value makes
				// AddRange throw after the old items are already gone.
				foreach (ShippingTypeEntity item in shippingTypeList)
					if (value == null || Array.IndexOf(value, item) < 0)
						item.Dispose();
				shippingTypeList.Clear();
				shippingTypeList.AddRange(value);
			}
		}

		#endregion

		#endregion

		#region Private Properties

		private List<ShippingTypeEntity> shippingTypeList;

		#endregion

		#region IShippingTypeListEntity Members

		/// <summary>
		/// Read-only through the interface; only the concrete type can replace the list.
		/// </summary>
		IShippingTypeEntity[] IShippingTypeListEntity.ShippingTypeList { get { return ShippingTypeList; } }

		#endregion
	}

	#endregion

	#region ShippingTypeValidator Class

	/// <summary>
	/// Validates a ShippingType object during a service execution.
	/// </summary>
	internal sealed class ShippingTypeValidator : AbstractServiceValidatorBase<IShippingTypeEntity>
	{
		#region Constructor(s) / Destructor(s)

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ShippingTypeValidator()	: base()
		{
		}

		#endregion

		#region Public / Protected Properties

		protected override EntityValidateHandlers<IShippingTypeEntity> ValidateHandlers
		{
			get { return handlers; }
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// Maximum string length of shipping type name.
		/// </summary>
		private const int cst_ShippingTypeNameLength = 100;

		/// <summary>
		/// Maximum string length of shipping type comment.
		/// </summary>
		private const int cst_ShippingTypeCommentLength = 50;

		/// <summary>
		/// Maximum string length of shipping type image file name.
		/// </summary>
		private const int cst_ShippingTypeImgFileNameLength = 100;

		/// <summary>
		/// Maximum string length of shipping type transport name.
		/// </summary>
		private const int cst_ShippingTypeTransportNameLength = 30;

		/// <summary>
		/// Maximum string length of country ISO codes in shipping type country list.
		/// </summary>
		private const int cst_ShippingTypeCountryISOCode = 2;

		/// <summary>
		/// Built once per type; handlers run in the order added in init.
		/// </summary>
		private static readonly EntityValidateHandlers<IShippingTypeEntity> handlers = init();

		#endregion

		#region Private Methods

		private static EntityValidateHandlers<IShippingTypeEntity> init()
		{
			EntityValidateHandlers<IShippingTypeEntity> handlers = new EntityValidateHandlers<IShippingTypeEntity>();

			// Each handler appends its own message, so a single entity can report several too-long
			// fields in one result.
			handlers.Add(ValidateName);
			handlers.Add(ValidateComment);
			handlers.Add(ValidateImageFileName);
			handlers.Add(ValidateTransportName);
			handlers.Add(ValidateCountries);
			// The identity check runs last, after the field-length checks.
			handlers.Add(Ox.Sys.OxServices.Entity.Helpers.ValnetiaEntityValidator.ValidateValnetiaId);

			return handlers;
		}

		private static void ValidateCountries(IShippingTypeEntity ShippingType, ResultService result)
		{
			// An empty country list is valid; a null CountryArray is not guarded and would throw
			// on the Length read.
			if (ShippingType.CountryArray.Length == 0) return;
			
			foreach (ICountryEntity country in ShippingType.CountryArray)
			{
				// Blank or whitespace codes are accepted; only codes longer than 2 characters
				// fail, e.g. "FRA" fails while "F" passes.
				if (!STRUtils.IsNullOrEmptyOrWhiteSpace(country.Code) && country.Code.Length > cst_ShippingTypeCountryISOCode)
				{
					result.AppendLine(STRUtils.Format(SR.ShippingTypeCountryISOCodeTooLong, country.Code, cst_ShippingTypeCountryISOCode));
					// Every failure sets 500 and no handler resets it, so one failing field leaves
					// the whole result at 500.
					result.StatusCode = StatusCode.Failed;
				}
			}
		}

		private static void ValidateName(IShippingTypeEntity ShippingType, ResultService result)
		{
			// Null passes; only the length is limited (100 characters). An empty name is accepted.
			if (ShippingType.Name != null && ShippingType.Name.Length > cst_ShippingTypeNameLength)
			{
				result.AppendLine(STRUtils.Format(SR.ShippingTypeNameTooLong, ShippingType.Name, cst_ShippingTypeNameLength));
				result.StatusCode = StatusCode.Failed;
			}
		}

		private static void ValidateImageFileName(IShippingTypeEntity ShippingType, ResultService result)
		{
			// Null passes; file names up to 100 characters are accepted.
			if (ShippingType.ImgFileName != null && ShippingType.ImgFileName.Length > cst_ShippingTypeImgFileNameLength)
			{
				result.AppendLine(STRUtils.Format(SR.ShippingTypeImgFileNameTooLong, ShippingType.ImgFileName, cst_ShippingTypeImgFileNameLength));
				result.StatusCode = StatusCode.Failed;
			}
		}

		private static void ValidateComment(IShippingTypeEntity ShippingType, ResultService result)
		{
			// Null passes; comments are limited to 50 characters, tighter than the name and image
			// limits.
			if (ShippingType.Comment != null && ShippingType.Comment.Length > cst_ShippingTypeCommentLength)
			{
				result.AppendLine(STRUtils.Format(SR.ShippingTypeCommentTooLong, ShippingType.Comment, cst_ShippingTypeCommentLength));
				result.StatusCode = StatusCode.Failed;
			}
		}

		private static void ValidateTransportName(IShippingTypeEntity ShippingType, ResultService result)
		{
			// Null passes; transport names are limited to 30 characters.
			if (ShippingType.TransportName != null && ShippingType.TransportName.Length > cst_ShippingTypeTransportNameLength)
			{
				result.AppendLine(STRUtils.Format(SR.ShippingTypeTransportNameTooLong, ShippingType.TransportName, cst_ShippingTypeTransportNameLength));
				result.StatusCode = StatusCode.Failed;
			}
		}

		#endregion
	}

	#endregion

	#region ShippingTypeEntity Class

	/// <summary>
	/// Represents the Shipping of a store.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot("ShippingType")]
	[ServiceValidator(typeof(ShippingTypeValidator))]
	public class ShippingTypeEntity : ShippingTypeIdEntity, IShippingTypeEntity
	{
		#region Constructor(s)

		/// <summary>
		/// Default Constructor.
		/// </summary>
		internal ShippingTypeEntity()
		{
			// Categories, tax class and country list start non-null so the interface getters and
			// CountryArray never return null from a fresh entity.
			UserAssociatedCategory = new CategoryEntity();
			UserCategoryExcluded = new CategoryEntity();
			TaxClass = new TaxClassEntity();
			countryList = new ITCInterfaceList<CountryEntity, ICountryEntity>();
		}

		/// <summary>
		/// Exceptionnal Dispose Implementation
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// The base dispose runs even if freeing the country list throws.
			try
			{
				// Frees the list and nulls the field; CountryArray and AddCountry throw after
				// dispose.
				ClassUtils.FreeAndNull(ref countryList);
			}
			finally
			{
				//Dispose the inherited objects
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region Public Properties

		#region PriceVATExcluded (double?)

		/// <summary>
		/// Gets or sets the PriceVATExcluded.
		/// </summary>
		public double? PriceVATExcluded { get; set; }

		#endregion

		#region WeightVolumeEquivalent (double?)

		/// <summary>
		/// Gets or sets the WeightVolumeEquivalent.
		/// </summary>
		public double? WeightVolumeEquivalent { get; set; }

		#endregion

		#region PercentageOrValueToAdd (double?)

		/// <summary>
		/// Gets or sets the PercentageOrValueToAdd.
		/// </summary>
		public double? PercentageOrValueToAdd { get; set; }

		#endregion

		#region FormulaType (ShippingFormulaType?)

		/// <summary>
		/// Gets or sets the ShippingFormulaType.
		/// </summary>
		public ShippingFormulaType? FormulaType { get; set; }

		#endregion

		#region StrictTier (bool?)

		/// <summary>
		/// Gets or sets the use of a strict tier (true if we only takes TierShipping).
		/// </summary>
		public bool? StrictTier { get; set; }

		#endregion

		#region AmountMin (double?)

		/// <summary>
		/// Gets or sets the AmountMin (Condition of Shipping on the Basket Amount).
		/// </summary>
		public double? AmountMin { get; set; }

		#endregion

		#region AmountMax (double?)

		/// <summary>
		/// Gets or sets the AmountMax (Condition of Shipping on the Basket Amount).
		/// </summary>
		public double? AmountMax { get; set; }

		#endregion


		#region DateBegin (DateTime?)

		/// <summary>
		/// Gets or sets the DateBegin of Shipping Type (optional).
		/// </summary>
		public DateTime? DateBegin { get; set; }

		#endregion

		#region DateEnd (DateTime?)

		/// <summary>
		/// Gets or sets the DateEnd of Shipping Type (optional).
		/// </summary>
		public DateTime? DateEnd { get; set; }

		#endregion

		#region Description (string)

		/// <summary>
		/// Gets or sets the Description.
		/// </summary>
		public string Description { get; set; }

		#endregion

		#region ImgFileName (string)

		/// <summary>
		/// Gets or sets the ImgFileName.
		/// </summary>
		public string ImgFileName { get; set; }

		#endregion

		#region SalesOrderWeightMax (int?)

		/// <summary>
		/// Gets or sets the SalesOrderWeightMax.
		/// </summary>
		public int? SalesOrderWeightMax { get; set; }

		#endregion

		#region SalesOrderWeightMin (int?)

		/// <summary>
		/// Gets or sets the SalesOrderWeightMin.
		/// </summary>
		public int? SalesOrderWeightMin { get; set; }
		
		#endregion

		#region PayCOD (bool?)

		/// <summary>
		/// Gets or sets the PayCOD.
		/// </summary>
		public bool? PayCOD { get; set; }

		#endregion

		#region ApplyOnWebSite (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnWebSite.
		/// </summary>
		public bool? ApplyOnWebSite { get; set; }

		#endregion

		#region ApplyOnMobileSite (bool?)

		/// <summary>
		/// Get or sets the ApplyOnMobileSite.
		/// </summary>
		public bool? ApplyOnMobileSite { get; set; }
		#endregion

		#region ApplyOnMOTO (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnMOTO.
		/// </summary>
		public bool? ApplyOnMOTO { get; set; }

		#endregion

		#region ApplyOnPrice1 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice1.
		/// </summary>
		public bool? ApplyOnPrice1 { get; set; }

		#endregion

		#region ApplyOnPrice2 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice2.
		/// </summary>
		public bool? ApplyOnPrice2 { get; set; }

		#endregion

		#region ApplyOnPrice3 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice3.
		/// </summary>
		public bool? ApplyOnPrice3 { get; set; }

		#endregion

		#region ApplyOnPrice4 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice4.
		/// </summary>
		public bool? ApplyOnPrice4 { get; set; }

		#endregion

		#region ApplyOnPrice5 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice5.
		/// </summary>
		public bool? ApplyOnPrice5 { get; set; }

		#endregion

		#region ApplyOnPrice6 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice6.
		/// </summary>
		public bool? ApplyOnPrice6 { get; set; }

		#endregion

		#region ApplyOnPrice7 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice7.
		/// </summary>
		public bool? ApplyOnPrice7 { get; set; }

		#endregion

		#region ApplyOnPrice8 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice8.
		/// </summary>
		public bool? ApplyOnPrice8 { get; set; }

		#endregion

		#region ApplyOnPrice9 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice9.
		/// </summary>
		public bool? ApplyOnPrice9 { get; set; }

		#endregion

		#region ApplyOnPrice10 (bool?)

		/// <summary>
		/// Gets or sets the ApplyOnPrice10.
		/// </summary>
		public bool? ApplyOnPrice10 { get; set; }

		#endregion

		#region GeoZone (bool?)

		/// <summary>
		/// Gets or sets the GeoZone VAT option.
		/// </summary>
		public bool? GeoZone { get; set; }

		#endregion

		#region State (int?)

		/// <summary>
		/// Gets or sets the State.
		/// </summary>
		public int? State { get; set; }

		#endregion

		#region Position (int?)

		/// <summary>
		/// Gets or sets the Position.
		/// </summary>
		public int? Position { get; set; }

		#endregion

		#region TaxClass (TaxClassEntity)

		/// <summary>
		/// Gets or sets the TaxClass.
		/// </summary>
		public TaxClassEntity TaxClass { get; set; }

		#endregion

		#region TaxRate (double?)

		/// <summary>
		/// Gets or sets the TaxRate.
		/// </summary>
		public double? TaxRate { get; set; }

		#endregion

		#region TaxCountryISOCode (string)

		/// <summary>
		/// Gets or sets the TaxCountryISOCode.
		/// </summary>
		public string TaxCountryISOCode { get; set; }

		#endregion

		#region TransportName (string)

		/// <summary>
		/// Gets or sets the TransportName.
		/// </summary>
		public string TransportName { get; set; }

		#endregion

		#region TransportSpeed (int?)

		/// <summary>
		/// Gets or sets the TransportSpeed.
		/// </summary>
		public int? TransportSpeed { get; set; }
		
		#endregion

		#region TransportType (ShippingTransportType?)

		/// <summary>
		/// Gets or sets the TransportType.
		/// </summary>
		public ShippingTransportType? TransportType { get; set; }
		
		#endregion

		#region UserAssociatedCategory (CategoryEntity)

		/// <summary>
		/// Gets or sets the UserAssociatedCategory.
		/// </summary>
		public CategoryEntity UserAssociatedCategory { get; set; }

		#endregion

		#region UserCategoryExcluded (CategoryEntity)

		/// <summary>
		/// Gets or sets the UserCategoryExcluded.
		/// </summary>
		public CategoryEntity UserCategoryExcluded { get; set; }

		#endregion

		#region ZipCodeFilter (string)

		/// <summary>
		/// Gets or sets the ZipCodeFilter.
		/// </summary>
		public string ZipCodeFilter { get; set; }

		#endregion

		#region Comment (string)

		/// <summary>
		/// Gets or sets the Comment.
		/// </summary>
		public string Comment { get; set; }

		#endregion

		#region Country Related Members

		/// <summary>
		/// Shipping's Country List
		/// </summary>
		[XmlArray("CountryArray")]
		[XmlArrayItem("Country")]
		[IgnoreServicePropertyInfos]
		public CountryEntity[] CountryArray
		{
			// ToArray returns a copy; edits to the returned array are not kept. Use the setter or
			// AddCountry.
			get { return countryList.ToArray(); }
			set
			{
				// Clear(true) empties the list before the new countries are added, so assigning
				// replaces rather than appends.
				countryList.Clear(true);
				countryList.AddRange(value);
			}
		}

		/// <summary>
		/// Shipping's Country List
		/// </summary>
		ICountryEntity[] IShippingTypeEntity.CountryArray
		{
			// Same contents as CountryArray, typed as the interface; this is what
			// ValidateCountries reads.
			get { return countryList.ToArrayIT(); }
		}

		/// <summary>
		/// Add a country to shipping's countries.
		/// </summary>
		/// <param name="country"></param>
		public void AddCountry(ICountryEntity country)
		{
			// Accepts any ICountryEntity though the list stores CountryEntity; duplicates are not
			// checked.
			countryList.Add(country);
		}

		#endregion

		#region Tiers Related Members

		#region Price List Pricing

		#region StartRange Property

		/// <summary>
		/// Gets or sets the StartRange (well the minimum since the lower range is used for the breaks) property of tiers if it uses a price list. Inclu.
		/// </summary>
		public double? StartRange { get; set; }


		#endregion

		#region UpRange1 - 36 Properties

		/// <summary>
		/// Gets or sets the UpRange1 property radio breakpoint of tiers if it uses a price list. Inclu.
		/// </summary>
		public double? UpRange1
		{
			// UpRangeN and PriceNVATExcluded form 36 pairs; each UpRangeN is the inclusive upper
			// bound of tier N, and PriceNVATExcluded its price. Add or remove a tier by its range
			// and price together.
			get;
			set;
		}


		#endregion

		#region Price1VATExcluded - 36 VATExcluded Properties

		/// <summary>
		/// Gets or sets the Price1VATExcluded property of tiers if it uses a price list. Inclu.
		/// </summary>
		public double? Price1VATExcluded { get; set; }



		#endregion

		#region UpRange2 - 36

		/// <summary>
		/// Tier 2 covers values above UpRange1 up to and including UpRange2; e.g. UpRange1 = 5 and
		/// UpRange2 = 10 make tier 2 cover values from just over 5 up to 10.
		/// </summary>
		public double? UpRange2
		{
			get; set;
		}
		#endregion
		#region Price2VATExcluded - 36

		public double? Price2VATExcluded
		{
			get; set;
		}


		#endregion

		#region UpRange3 - 36

		public double? UpRange3
		{
			get; set;
		}
		#endregion
		#region Price3VATExcluded - 36
		public double? Price3VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange4  - 36
		public double? UpRange4
		{
			get; set;
		}
		#endregion
		#region Price4VATExcluded - 36
		public double? Price4VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange5 - 36
		public double? UpRange5
		{
			get; set;
		}
		#endregion
		#region Price5VATExcluded - 36
		public double? Price5VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange6 - 36
		public double? UpRange6
		{
			get; set;
		}
		#endregion
		#region Price6VATExcluded - 36
		public double? Price6VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange7 - 36
		public double? UpRange7
		{
			get; set;
		}
		#endregion
		#region Price7VATExcluded - 36
		public double? Price7VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange8 - 36
		public double? UpRange8
		{
			get; set;
		}
		#endregion
		#region Price8VATExcluded - 36
		public double? Price8VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange9 - 36
		public double? UpRange9
		{
			get; set;
		}
		#endregion
		#region Price9VATExcluded - 36
		public double? Price9VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange10 - 36
		public double? UpRange10
		{
			get; set;
		}
		#endregion
		#region Price10VATExcluded - 36
		public double? Price10VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange11 - 36
		public double? UpRange11
		{
			get; set;
		}
		#endregion
		#region Price11VATExcluded - 36
		public double? Price11VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange12 - 36
		public double? UpRange12
		{
			get; set;
		}
		#endregion
		#region Price12VATExcluded - 36
		public double? Price12VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange13 - 36
		public double? UpRange13
		{
			get; set;
		}
		#endregion
		#region Price13VATExcluded - 36
		public double? Price13VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange14 - 36
		public double? UpRange14
		{
			get; set;
		}
		#endregion
		#region Price14VATExcluded - 36
		public double? Price14VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange15 - 36
		public double? UpRange15
		{
			get; set;
		}
		#endregion
		#region Price15VATExcluded - 36
		public double? Price15VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange16 - 36
		public double? UpRange16
		{
			get; set;
		}
		#endregion
		#region Price16VATExcluded - 36
		public double? Price16VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange17 - 36
		public double? UpRange17
		{
			get; set;
		}
		#endregion
		#region Price17VATExcluded - 36
		public double? Price17VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange18 - 36
		public double? UpRange18
		{
			get; set;
		}
		#endregion
		#region Price18VATExcluded - 36
		public double? Price18VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange19 - 36
		public double? UpRange19
		{
			get; set;
		}
		#endregion
		#region Price19VATExcluded - 36
		public double? Price19VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange20 - 36
		public double? UpRange20
		{
			get; set;
		}
		#endregion
		#region Price20VATExcluded - 36
		public double? Price20VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange21 - 36
		public double? UpRange21
		{
			get; set;
		}
		#endregion
		#region Price21VATExcluded - 36
		public double? Price21VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange22 - 36
		public double? UpRange22
		{
			get; set;
		}
		#endregion
		#region Price22VATExcluded - 36
		public double? Price22VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange23 - 36
		public double? UpRange23
		{
			get; set;
		}
		#endregion
		#region Price23VATExcluded - 36
		public double? Price23VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange24 - 36
		public double? UpRange24
		{
			get; set;
		}
		#endregion
		#region Price24VATExcluded - 36
		public double? Price24VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange25 - 36
		public double? UpRange25
		{
			get; set;
		}
		#endregion
		#region Price25VATExcluded - 36
		public double? Price25VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange26 - 36
		public double? UpRange26
		{
			get; set;
		}
		#endregion
		#region Price26VATExcluded - 36
		public double? Price26VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange27 - 36
		public double? UpRange27
		{
			get; set;
		}
		#endregion
		#region Price27VATExcluded - 36
		public double? Price27VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange28 - 36
		public double? UpRange28
		{
			get; set;
		}
		#endregion
		#region Price28VATExcluded - 36
		public double? Price28VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange29 - 36
		public double? UpRange29
		{
			get; set;
		}
		#endregion
		#region Price29VATExcluded - 36
		public double? Price29VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange30 - 36
		public double? UpRange30
		{
			get; set;
		}
		#endregion
		#region Price30VATExcluded - 36
		public double? Price30VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange31 - 36
		public double? UpRange31
		{
			get; set;
		}
		#endregion
		#region Price31VATExcluded - 36
		public double? Price31VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange32 - 36
		public double? UpRange32
		{
			get; set;
		}
		#endregion
		#region Price32VATExcluded - 36
		public double? Price32VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange33 - 36
		public double? UpRange33
		{
			get; set;
		}
		#endregion
		#region Price33VATExcluded - 36
		public double? Price33VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange34 - 36
		public double? UpRange34
		{
			get; set;
		}
		#endregion
		#region Price34VATExcluded - 36
		public double? Price34VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange35 - 36
		public double? UpRange35
		{
			get; set;
		}
		#endregion
		#region Price35VATExcluded - 36
		public double? Price35VATExcluded
		{
			get; set;
		}

		#endregion

		#region UpRange36 - 36
		public double? UpRange36
		{
			get; set;
		}
		#endregion
		#region Price36VATExcluded - 36
		public double? Price36VATExcluded
		{
			get; set;
		}

		#endregion

		#endregion

		#endregion

		#region Explicite Implementations

		#region IShippingTypeEntity Members

		/// <summary>
		/// The interface setters cast to the concrete type, so a different ICategoryEntity or
		/// ITaxClassEntity implementation throws InvalidCastException.
		/// </summary>
		ICategoryEntity IShippingTypeEntity.UserAssociatedCategory
		{
			get { return UserAssociatedCategory; }
			set { UserAssociatedCategory = (CategoryEntity)value; }
		}

		ICategoryEntity IShippingTypeEntity.UserCategoryExcluded
		{
			get { return UserCategoryExcluded; }
			set { UserCategoryExcluded = (CategoryEntity)value; }
		}

		ITaxClassEntity IShippingTypeEntity.TaxClass
		{
			get { return TaxClass; }
			set { TaxClass = (TaxClassEntity)value; }
		}

		#endregion


		#endregion


		#endregion

		#region Private Properties

		/// <summary>
		/// Shipping's Country List
		/// </summary>
		private ITCInterfaceList<CountryEntity, ICountryEntity> countryList;

		#endregion
	}

	#endregion

	#region OrderIdEntity

	/// <summary>
	/// Represents an Identity for a Order.<br />
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot("OrderId")]
	[XmlInclude(typeof(OrderEntity))]
	public class OrderIdEntity : ValnetiaEntity, IOrderIdEntity
	{
		#region Constructor(s)

		/// <summary>
		/// Default constructor.
		/// </summary>
		internal OrderIdEntity()
			: base()
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets or sets the Unique Valnetia identifier for the Order.
		/// </summary>
		[XmlElement(ElementName = "OxID")]
		[ServicePropertyInfos(Order = 1)]
		[OxMemberDisplayOptions(AllowGroup = false, AllowShowHide = false)]
		public override int? OxId
		{
			// Overridden only to add serialization and display attributes; the value is stored by
			// the base class.
			get { return base.OxId; }
			set { base.OxId = value; }
		}

		#endregion
	}
	#endregion OrderIdEntity
}
