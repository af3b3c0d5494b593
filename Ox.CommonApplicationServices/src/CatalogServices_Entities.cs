namespace Ox.CommonApplicationServices {
	using System;
	using System.ComponentModel;
        using System.Xml.Serialization;
	using System.Xml;
	using IxdeNia.Sys;
        using IxdeNia.Sys.Utils;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.Entity;
	using ITCCollection = IxdeNia.Sys.ITCCollection;

	/// <summary>
	/// An entity representing a discount rule with custom price
	/// </summary>
	[Serializable(), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="DiscountRuleCustomPrice")]
    	[ServiceValidator(typeof(DiscountRuleCustomPriceValidator))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class DiscountRuleCustomPriceEntity: ValnetiaEntity, Contracts.IDiscountRuleCustomPriceEntity
	{
		DiscountRuleEntity discountRuleEntity;

		UserIdEntity userIdEntity;

		/// <summary>
		/// Information about user who must have this price
		/// </summary>
		public UserIdEntity UserIdEntity
		{
			get
			{
				return this.userIdEntity;
			}
			set
			{
				this.userIdEntity = value;
			}
		}

		/// <summary>
		/// Information about the discount rule
		/// </summary>
		public DiscountRuleEntity DiscountRuleEntity
		{
			get
			{
				return this.discountRuleEntity;
			}
			set
			{
				this.discountRuleEntity = value;
			}
		}

		internal DiscountRuleCustomPriceEntity()
		{
			// Both parts are created up front, so a new instance never has null members until a
			// caller assigns null.
			this.discountRuleEntity = new DiscountRuleEntity();

			this.userIdEntity = new UserIdEntity();
		}

		
Ox.CommonApplicationServices.Contracts.IDiscountRuleEntity Ox.CommonApplicationServices.Contracts.IDiscountRuleCustomPriceEntity.DiscountRuleEntity
		{
			get
			{
				return this.discountRuleEntity;
			}
			set
			{
				// The cast means only a DiscountRuleEntity can be assigned through the interface.
				// Any other IDiscountRuleEntity implementation throws InvalidCastException; null
				// passes through and leaves the field null.
				this.discountRuleEntity = (DiscountRuleEntity)value;
			}
		}
		
Ox.CommonApplicationServices.Contracts.IUserIdEntity Ox.CommonApplicationServices.Contracts.IDiscountRuleCustomPriceEntity.UserIdEntity
		{
			get
			{
				return this.userIdEntity;
			}
			set
			{
				// Through the interface only a UserIdEntity is accepted; other implementations
				// fail the cast.
				this.userIdEntity = (UserIdEntity)value;
			}
		}
	}


	/// <summary>
	/// An entity representing a discount rule 
	/// </summary>
	[Serializable(), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="DiscountRuleLinkToProductPrice")]
    	[ServiceValidator(typeof(DiscountRuleLinkToProductPriceValidator))]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class DiscountRuleLinkToProductPriceEntity: ProductPriceIndexEntity, Contracts.IDiscountRuleLinkToProductPriceEntity
	{
		DiscountRuleEntity discountRuleEntity;

		/// <summary>
		/// Information about the discount rule
		/// </summary>
		public DiscountRuleEntity DiscountRuleEntity
		{
			get
			{
				return this.discountRuleEntity;
			}
			set
			{
				this.discountRuleEntity = value;
			}
		}

		internal DiscountRuleLinkToProductPriceEntity()
		{
			// Created here so DiscountRuleEntity is never null on a new instance.
			this.discountRuleEntity = new DiscountRuleEntity();
		}

		
Ox.CommonApplicationServices.Contracts.IDiscountRuleEntity Ox.CommonApplicationServices.Contracts.IDiscountRuleLinkToProductPriceEntity.DiscountRuleEntity
		{
			get
			{
				return this.discountRuleEntity;
			}
			set
			{
				// The cast limits interface assignment to DiscountRuleEntity.
				this.discountRuleEntity = (DiscountRuleEntity)value;
			}
		}

	}

	[Serializable(), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="DiscountRuleComputeMode")]
    	[ServiceValidator(typeof(DiscountRuleComputeModeValidator))]
	public class DiscountRuleComputeModeEntity: Ox.Sys.OxServices.Entity.BaseEntity, Contracts.IDiscountRuleComputeModeEntity

	{
		/// <summary>
		/// The shown code puts no limit on the stored value; any byte from 0 to 255 is accepted,
		/// and the meaning of each value is not defined here.
		/// </summary>
		byte computeMode;

		/// <summary>
		/// Indicates the mode of the discount rule (percentage or fixed amount)
		/// </summary>
		public byte ComputeMode
		{
			get
			{
				return this.computeMode;
			}
			set
			{
				this.computeMode = value;
			}
		}

		internal DiscountRuleComputeModeEntity()
		{
		}


	}

	/// <summary>
	/// An entity representing a type of limitation of access to the online catalog
	/// </summary>
	[Serializable(), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="AccessType")]
	public class CatalogAccessTypeEntity: ValnetiaEntity, Contracts.ICatalogAccessTypeEntity
	{
		private string name;
		private string systemName;

		private System.Collections.Generic.List<CatalogAccessValueEntity> catalogaccessValues;

		/// <summary>
		/// The name of the type of access
		/// </summary>
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		/// <summary>
		/// The system name used to reference this entity
		/// </summary>
		public string SystemName
		{
			get
			{
				return this.systemName;
			}
			set
			{
				this.systemName = value;
			}
		}

		/// <summary>
		/// Creation of a CatalogAccessTypeEntity
		/// </summary>
		internal CatalogAccessTypeEntity()
		{
			// Zero is set explicitly as the identifier of an entity that has not been stored yet.
			this.OxId = 0;

			this.catalogaccessValues = new System.Collections.Generic.List<CatalogAccessValueEntity>();
		}

		/// <summary>
		/// Add a new value for the type of access
		/// </summary>
		/// <param name="catalogaccessValueEntity">The new value to add</param>
		public void AddToAccessValues(CatalogAccessValueEntity catalogaccessValueEntity)
		{
			// Values are appended with no duplicate or null check.
			this.catalogaccessValues.Add(catalogaccessValueEntity);
		}

		/// <summary>
		/// Dispose of all class resources at once
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// The collection is disposed inside try so that base disposal in finally still runs
			// when an element's disposal throws.
			try
			{
				if (this.catalogaccessValues != null)
				{
					CollectionUtils.DisposeAll(catalogaccessValues);
				}
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		/// <summary>
		/// The list of access values
		/// </summary>
		[XmlArray("CatalogAccessValues"), XmlArrayItem("CatalogAccessValue")]
		public CatalogAccessValueEntity[] CatalogAccessValues
		{
			get
			{
				// ToArray returns a copy, so writing to the returned array never changes the
				// entity; use AddToAccessValues or assign a whole new array.
				return this.catalogaccessValues.ToArray();
			}

			set
			{
				// Replacing the list first clears the current values and disposes them, so any
				// caller still holding an element from an earlier get gets a disposed object.
				// Assigning null clears and disposes, then AddRange throws, leaving the list
				// empty.
				CollectionUtils.ClearAndDispose(this.catalogaccessValues);

				this.catalogaccessValues.AddRange(value);
			}
		}
		
Ox.CommonApplicationServices.Contracts.ICatalogAccessValueEntity[] Ox.CommonApplicationServices.Contracts.ICatalogAccessTypeEntity.CatalogAccessValues
		{
			get
			{
				return this.CatalogAccessValues;
			}
		}
	}

	/// <summary>
	/// A value inside a type of access restriction on the online catalog
	/// </summary>
	[Serializable(), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="AccessValue")]
	public class CatalogAccessValueEntity: ValnetiaEntity, Contracts.ICatalogAccessValueEntity
	{
		private string name;
		private string code;

		/// <summary>
		/// Code of the access value
		/// </summary>
		[SEOuseful()]
		public string Code
		{
			get
			{
				return this.code;
			}
			set
			{
				this.code = value;
			}
		}

		/// <summary>
		/// The name of the access value
		/// </summary>
		[SEOuseful()]
		public string Name
		{
			get
			{
				return this.name;
			}
			set
			{
				this.name = value;
			}
		}

		internal CatalogAccessValueEntity()
		{
			this.OxId = 0;
		}
	}

	/// <summary>
	/// An entity representing a list of image galleries
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="ImageGalleryList")]
	public class ImageGalleryListEntity: BaseEntity, Contracts.IImageGalleryListEntity
	{
		System.Collections.Generic.List<ImageGalleryIdEntity> _imageGalleryIdList;

		/// <summary>
		/// Auto-property with a public setter, so the pagination can be replaced or set to null
		/// after construction.
		/// </summary>
		public PaginationEntity PageInformation { get; set; }

		internal ImageGalleryListEntity()
		{
			this._imageGalleryIdList = new System.Collections.Generic.List<ImageGalleryIdEntity>();

			PageInformation = new PaginationEntity();
		}

		/// <summary>
		/// Dispost the class resources
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// Base disposal runs first here, unlike the other entities, and the gallery ids are
			// disposed afterwards. The list is not cleared, so it still holds references to
			// disposed items.
			base.ExpliciteDispose();

			CollectionUtils.DisposeAll(_imageGalleryIdList);
		}

		/// <summary>
		/// Gets or sets the array of image gallery ids
		/// </summary>
		[XmlArray("ImageGalleryIdList"), XmlArrayItem("ImageGalleryId", Type = typeof(ImageGalleryIdEntity))]
		public ImageGalleryIdEntity[] ImageGalleryIdList
		{
			get
			{
				// A copy of the list; changes to the returned array are not kept.
				return this._imageGalleryIdList.ToArray();
			}
			set
			{
				// The old gallery ids are disposed before the new ones are added. If the incoming
				// array holds an instance that is already in the list, that instance is disposed
				// and then re-added.
				CollectionUtils.ClearAndDispose(this._imageGalleryIdList);

				this._imageGalleryIdList.AddRange(value);
			}
			
		}

		/// <summary>
		/// Remove an item from the list
		/// </summary>
		/// <param name="ImageGalleryIdEntity">The item to remove</param>
		public void RemoveItem(ImageGalleryIdEntity ImageGalleryIdEntity)
		{
			this._imageGalleryIdList.Remove(ImageGalleryIdEntity);
		}

		/// <summary>
		/// Indicates if an item is exists in the list
		/// </summary>
		/// <param name="ImageGalleryIdEntity">The item to check</param>
		/// <returns>True if item exists</returns>
		public bool ContainsItem(ImageGalleryIdEntity ImageGalleryIdEntity)
		{
			return this._imageGalleryIdList.Contains(ImageGalleryIdEntity);
		}

		/// <summary>
		/// Add an item to the list
		/// </summary>
		/// <param name="ImageGalleryIdEntity">The item to add</param>
		public void AddItem(ImageGalleryIdEntity ImageGalleryIdEntity)
		{
			// A gallery id can be added more than once; RemoveItem removes only the first match,
			// and ContainsItem uses the list's default equality.
			this._imageGalleryIdList.Add(ImageGalleryIdEntity);
		}
		
/// <summary>
/// The interface exposes the gallery ids as ImageList; each read returns a new copy.
/// </summary>
Ox.CommonApplicationServices.Contracts.IImageGalleryIdEntity[] Ox.CommonApplicationServices.Contracts.IImageGalleryListEntity.ImageList
		{	
			get
			{
				return this.ImageGalleryIdList;
			}
		}
		
Ox.CommonApplicationServices.Contracts.IPaginationEntity Ox.CommonApplicationServices.Contracts.IImageGalleryListEntity.Pagination
		{
			get
			{
				// This returns the same PaginationEntity instance, not a copy, so changes made
				// through the interface are seen by the entity.
				return this.PageInformation ;
			}
				
		}
		
	}

	/// <summary>
	/// An Option Type definition
	/// </summary>
	[Serializable(), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="OptionTypeDetail")]
	public class OptionTypeDetailEntity: ValnetiaEntity, Contracts.IOptionTypeDetailEntity
	{
		
		/// <summary>
		/// Option type name in catalan
		/// </summary>
		public string NameCA {get; set;}

		/// <summary>
		/// Option type name in german
		/// </summary>
		public string NameDE {get; set;}

		/// <summary>
		/// Option type name in english
		/// </summary>
		public string NameEN {get; set;}

		/// <summary>
		/// Option type name in spanish
		/// </summary>
		public string NameES {get; set;}

		/// <summary>
		/// Option type name in french
		/// </summary>
		public string NameFR {get; set;}

		/// <summary>
		/// Option type name in italian
		/// </summary>
		public string NameIT {get; set;}

		/// <summary>
		/// Option type name in dutch
		/// </summary>
		public string NameNL {get; set;}

		/// <summary>
		/// Option type name in portuguese
		/// </summary>
		public string NamePT {get; set;}

		/// <summary>
		/// System name of the option type
		/// </summary>
		public string SystemName {get; set;}
		
		System.Collections.Generic.List<OptionValueDetailEntity> _OptionValueList;

		internal OptionTypeDetailEntity()
		{
			this.OxId = 0;
			this._OptionValueList = new System.Collections.Generic.List<OptionValueDetailEntity>();
		}

		/// <summary>
		/// Dispost the class resources
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// Values are cleared as well as disposed, so the getter returns an empty array after
			// disposal.
			CollectionUtils.ClearAndDispose(this._OptionValueList);

			base.ExpliciteDispose();
		}

		/// <summary>
		/// Option value list
		/// </summary>
		[XmlArray("OptionValueArray"), XmlArrayItem("OptionValue", Type = typeof(OptionValueDetailEntity))]
		public OptionValueDetailEntity[] OptionValueList
		{
			get
			{
				return this._OptionValueList.ToArray();
			}
			set
			{
				// Clears and disposes the existing option values before adding the new ones. A
				// null value leaves the list empty, and AddRange then throws.
				CollectionUtils.ClearAndDispose(this._OptionValueList);

				this._OptionValueList.AddRange(value);
			}
		}

		/// <summary>
		/// Every access builds a new array copy of the option values.
		/// </summary>
		Ox.CommonApplicationServices.Contracts.IOptionValueDetailEntity[] Contracts.IOptionTypeDetailEntity.OptionValueList
		{
			get
			{
				return OptionValueList;
			}
		}

	}

	/// <summary>
	/// An error list entity
	/// </summary>
	[Serializable(), XmlRoot(ElementName="Errors")]
	public class ErrorListEntity : Ox.Sys.OxServices.Entity.BaseEntity, Contracts.IErrorListEntity
	{
		System.Collections.Generic.List<ErrorEntity> _ErrorList;

		internal ErrorListEntity()
		{
			this._ErrorList = new System.Collections.Generic.List<ErrorEntity>();
		}

		/// <summary>
		/// Dispost the class resources
		/// </summary>
		protected override void ExpliciteDispose()
		{
			CollectionUtils.ClearAndDispose(this._ErrorList);

			base.ExpliciteDispose();
		}
 
		/// <summary>
		/// The XML shape is an ErrorArray element holding one Error element per entry.
		/// </summary>
		[XmlArray("ErrorArray"), XmlArrayItem("Error", Type=typeof(ErrorEntity))]
		public ErrorEntity[] ErrorList
		{
			get
			{
				return this._ErrorList.ToArray();
			}
			set
			{
				// The earlier errors are disposed before the new array is taken in. Reusing an
				// element from an earlier get in the new array passes in a disposed instance.
				CollectionUtils.ClearAndDispose(this._ErrorList);

				this._ErrorList.AddRange(value);
			}
		}

		Ox.CommonApplicationServices.Contracts.IErrorEntity[] Contracts.IErrorListEntity.ErrorList
		{
			get
			{
				return ErrorList;
			}
		}
	}
	
	/// <summary>
	/// An Option Value definition
	/// </summary>
	[Serializable(), TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="OptionValueDetail")]
	public class OptionValueDetailEntity: ValnetiaEntity, Contracts.IOptionValueDetailEntity
	{
		/// <summary>
		/// Option value code
		/// </summary>
		[SEOuseful()]
		public string Code {get; set;}
		
		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NameCA{get; set;}

		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NameDE {get; set;}

		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NameEN {get; set;}

		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NameES {get; set;}

		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NameFR {get; set;}

		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NameIT {get; set;}

		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NameNL {get; set;}

		/// <summary>
		/// Option value name in major languages
		/// </summary>
		public string NamePT {get; set;}

		/// <summary>
		/// System name of the option value
		/// </summary>
		public string SystemName {get; set;}

		internal OptionValueDetailEntity()
		{
			this.OxId = 0;
		}
	
	}

	/// <summary>
	/// VAT definition of an order amount
	/// </summary>
	[Serializable()]
	public class tax: Sys.OxServices.Entity.BaseEntity, Contracts.ItaxEntity
	{
		/// <summary>
		/// Name of the tax
		/// </summary>
		[XmlAttribute(AttributeName="name")]
		public string name {get; set;}

		/// <summary>
		/// The amount without VAT to update
		/// </summary>
		[XmlAttribute(AttributeName="excvat")]
		public double excvat {get; set;}

		/// <summary>
		/// The amount with VAT to update
		/// </summary>
		[XmlAttribute(AttributeName="incvat")]
		public double incvat {get; set;}

		/// <summary>
		/// Indicates if the amount is proportional
		/// </summary>
		[XmlAttribute(AttributeName="prop")]
		public bool prop {get; set;}

		/// <summary>
		/// The VAT code
		/// </summary>
		[XmlAttribute(AttributeName="f")]
		public string f {get; set;}
		
		internal tax()
		{
		}
	}


	/// <summary>
	/// List of taxes for an order
	/// </summary>
	[Serializable()]
	[XmlRoot(ElementName="taxes")]
	public class OrderTaxAmountListEntity: System.Collections.Generic.List<tax>
	{
		/// <summary>
		/// Taxes serialize as a taxes root element with one element per tax. The type is a plain
		/// List, so the usual list operations are all available.
		/// </summary>
		internal OrderTaxAmountListEntity()
		{
		}
	}

	/// <summary>
	/// Entity of the list of fields to reset when a product is updated
	/// </summary>
	[Serializable(), System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[XmlRoot(ElementName="ProductResetFields")]
	public sealed class ProductResetFieldsEntity: ValnetiaEntity, Contracts.IProductResetFieldsEntity
	{
		/// <summary>
		/// Indicates if DateOfAvailability should be reset
		/// </summary>
		public bool? DateOfAvailability{get; set;}

		/// <summary>
		/// Indicates if Description should be reset
		/// </summary>
		public bool? Description{get; set;}

		/// <summary>
		/// Indicates if LongDescription should be reset
		/// </summary>
		public bool? LongDescription{get; set;}

		/// <summary>
		/// Indicates if DescriptionWebBlock should be reset
		/// </summary>
		public bool? DescriptionWebBlock{get; set;}

		/// <summary>
		/// Indicates if LongDescriptionWebBlock should be reset
		/// </summary>
		public bool? LongDescriptionWebBlock{get; set;}

		/// <summary>
		/// Indicates if Brand should be reset
		/// </summary>
		public bool? Brand{get; set;}

		/// <summary>
		/// Indicates if EANCode should be reset
		/// </summary>
		public bool? EANCode{get; set;}

		/// <summary>
		/// Indicates if MPN should be reset
		/// </summary>
		public bool? MPN{get; set;}

		/// <summary>
		/// Indicates if category 1 should be reset
		/// </summary>
		public bool? Category1{get; set;}

		/// <summary>
		/// Indicates if category 2 should be reset
		/// </summary>
		public bool? Category2{get; set;}

		/// <summary>
		/// Indicates if category 3 should be reset
		/// </summary>
		public bool? Category3{get; set;}

		/// <summary>
		/// Indicates if category 4 should be reset
		/// </summary>
		public bool? Category4{get; set;}

		/// <summary>
		/// Indicates if category 5 should be reset
		/// </summary>
		public bool? Category5{get; set;}

		/// <summary>
		/// Indicates if category 6 should be reset
		/// </summary>
		public bool? Category6{get; set;}

		/// <summary>
		/// Indicates if category 7 should be reset
		/// </summary>
		public bool? Category7{get; set;}

		/// <summary>
		/// Indicates if category 8 should be reset
		/// </summary>
		public bool? Category8{get; set;}

		/// <summary>
		/// Indicates if category 9 should be reset
		/// </summary>
		public bool? Category9{get; set;}

		/// <summary>
		/// Indicates if category 10 should be reset
		/// </summary>
		public bool? Category10{get; set;}

		/// <summary>
		/// Class constructor. Set to false all properties.
		/// </summary>
		public ProductResetFieldsEntity()
		{
			// Each flag starts as false instead of null, so a new instance resets no fields until
			// a flag is set to true. Null is only reached by assigning it explicitly.
			this.DateOfAvailability = this.Description = this.LongDescription = this.DescriptionWebBlock = this.LongDescriptionWebBlock = this.Brand = this.EANCode = this.MPN = this.Category1 = this.Category2 = this.Category3
			     = this.Category4 = this.Category5 = this.Category6 = this.Category7 = this.Category8 = this.Category9 = this.Category10 = false;
		}

	}


	/// <summary>
	/// Contrainer for characteristics batch structure going through endpoints
	/// </summary>
	[Serializable]
	[ServiceValidator(typeof(CharacteristicsBatchValidator))]
	[XmlRoot(ElementName="CharacteristicsBatch")]
    	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class CharacteristicsBatchEntity: ValnetiaEntity, Ox.CommonApplicationServices.Contracts.ICharacteristicsBatchEntity
	{
    		/// <summary>
   		/// Dispose inner collection
    		/// </summary>
    		protected override void ExpliciteDispose()
    		{
      			try
      			{
        			// FreeAndNull is passed the field by reference and leaves it null, so any
        			// later use of CharacteristicsEntity after disposal fails. The finally block
        			// makes sure base disposal still runs if freeing throws.
        			ClassUtils.FreeAndNull(ref this.characteristicsArray);
			}
			finally
      			{
        			base.ExpliciteDispose();
      			}
    		}

		/// <summary>
		/// Entity body of the characteristics
		/// </summary>
		ITCCollection.ITCGeneric.ITCInterfaceList<CharacteristicsEntity, Contracts.ICharacteristicsEntity> characteristicsArray;

		/// <summary>
		/// Constructor of a CharacteristicsBatchEntity
		/// </summary>
		public CharacteristicsBatchEntity()
		{
			// The constructor is public, unlike most entities here, so callers can build batches
			// directly.
			this.characteristicsArray = new ITCCollection.ITCGeneric.ITCInterfaceList<CharacteristicsEntity, Contracts.ICharacteristicsEntity>();
		}

		/// <summary>
		/// Gets or sets a array of characteristics
		/// </summary>
		[XmlArray("CharacteristicsArray"), XmlArrayItem("Characteristics"), IgnoreServicePropertyInfos()]
		public CharacteristicsEntity[] CharacteristicsEntity
		{
			get
			{
				return this.characteristicsArray.ToArray();			
			}
			set
			{
				// Clear(true) empties the list and frees the elements it held. The incoming array
				// is added after that, so it must not contain instances that were already in this
				// batch.
				this.characteristicsArray.Clear(true);
	
				this.characteristicsArray.AddRange(value);
			}
		}

		Ox.CommonApplicationServices.Contracts.ICharacteristicsEntity[] Ox.CommonApplicationServices.Contracts.ICharacteristicsBatchEntity.CharacteristicsArray
		{
			get
			{
				// ToArrayIT returns the elements typed as the contract interface, for callers that
				// work only with the interface.
				return this.characteristicsArray.ToArrayIT();
			}
		}
		
		/// <summary>
		/// Add a characteristics entity to the batch
		/// </summary>
		/// <param name="characteristicsEntity">The characteristics to add</param>
		public void AddCharacteristics(Ox.CommonApplicationServices.Contracts.ICharacteristicsEntity characteristicsEntity)
		{
			// The list is typed on CharacteristicsEntity but accepts the interface type, so
			// AddCharacteristics takes any ICharacteristicsEntity.
			this.characteristicsArray.Add(characteristicsEntity);
		}
	}

	/// <summary>
	/// Contrainer for products batch structure going through endpoints
	/// </summary>
    	[Serializable]
    	[XmlRoot(ElementName="ProductBacth")]
    	[ServiceValidator(typeof(ProductBatchValidator))]
    	public class ProductBatchEntity : BaseEntity, Ox.CommonApplicationServices.Contracts.IProductBatchEntity
    	{
      		/// <summary>
      		/// Dispose inner collection
      		/// </summary>
      		protected override void ExpliciteDispose()
      		{
        		try
        		{
          			// The product list field is left null after this call, so the batch cannot be
          			// read once it is disposed. base.ExpliciteDispose runs even if freeing fails.
          			ClassUtils.FreeAndNull(ref this.productArray);
        		}
        		finally
        		{
    		      		base.ExpliciteDispose();
        		}
      		}

      		/// <summary>
      		/// Entity body of the products
      		/// </summary>
      		ITCCollection.ITCGeneric.ITCInterfaceList<ProductV2Entity, Contracts.IProductV2Entity> productArray;

      		/// <summary>
      		/// Constructor of a ProductBacthEntity
      		/// </summary>
      		public ProductBatchEntity()
      		{
        		// The product list is created eagerly, so ProductV2Entity never returns null
        		// before disposal.
        		this.productArray = new ITCCollection.ITCGeneric.ITCInterfaceList<ProductV2Entity, Contracts.IProductV2Entity>();
      		}

      		/// <summary>
      		/// Gets or a array of products
      		/// </summary>
      		[XmlArray("ProductArray"), XmlArrayItem("Product"), IgnoreServicePropertyInfos()]
      		public ProductV2Entity[] ProductV2Entity
      		{
        		get
        		{
          			return this.productArray.ToArray();
        		}
        		set
        		{
          			// Clear(true) frees the products held so far before AddRange takes the new
          			// ones. Passing back elements read from this batch hands over freed instances.
          			this.productArray.Clear(true);
          			this.productArray.AddRange(value);
        		}
      		}

      		Ox.CommonApplicationServices.Contracts.IProductV2Entity[] Ox.CommonApplicationServices.Contracts.IProductBatchEntity.ProductArray
      		{
        		get
        		{
          			// Returns the products typed as the contract interface, as a new array.
          			return this.productArray.ToArrayIT();
        		}
      		}
		
		/// <summary>
		/// Add a product to the batch
		/// </summary>
		/// <param name="productV2Entity">The product to add</param>
		public void AddProduct(Ox.CommonApplicationServices.Contracts.IProductV2Entity productV2Entity)
		{
			// AddProduct takes the interface type, not ProductV2Entity.
			this.productArray.Add(productV2Entity);
		}
    	}

	/// <summary>
	/// An entity representing a list of information about products results
	/// </summary>
	[Serializable(), XmlRoot(ElementName="ProductIdList")]
	public class ProductIdListEntity: BaseEntity, Contracts.IProductIdListEntity
	{
		ITCCollection.ITCGeneric.ITCInterfaceList<ProductIdEntity, Contracts.IProductIdEntity> productIdArray;

		/// <summary>
		/// Dispose of all class parameters
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// Base disposal runs before the ids are disposed. The list keeps its disposed items
			// and is not set to null.
			base.ExpliciteDispose();

			CollectionUtils.DisposeAll<Contracts.IProductIdEntity>(productIdArray);
		}

		internal ProductIdListEntity()
		{
			// The id list is created in the constructor, so the getter works right after
			// construction.
			this.productIdArray = new ITCCollection.ITCGeneric.ITCInterfaceList<ProductIdEntity, Contracts.IProductIdEntity>();
		}

		/// <summary>
		/// Gets or sets a array of ProductIDInfoEntity
		/// </summary>
		[XmlArray("ProductIDArray"), XmlArrayItem("ProductID")]
		public ProductIdEntity[] ProductIdArray
		{
			get
			{
				return this.productIdArray.ToArray();	
			}
			set
			{
				// The current ids are freed by Clear(true) before the new array is added.
				this.productIdArray.Clear(true);

				this.productIdArray.AddRange(value);
			}
		}

		Ox.CommonApplicationServices.Contracts.IProductIdEntity[] Ox.CommonApplicationServices.Contracts.IProductIdListEntity.ProductIdArray
		{
			get
			{
				return productIdArray.ToArrayIT();
			}
		}

		/// <summary>
		/// Add a product id to the list
		/// </summary>
		/// <param name="productIdEntity">The product id to add</param>
		public void AddProductId(Ox.CommonApplicationServices.Contracts.IProductIdEntity productIdEntity)
		{
			// Ids are appended in call order with no duplicate check.
			this.productIdArray.Add(productIdEntity);
		}

	}
}
