/*
 * Holds the full set of attributes of one product, serialized under an XML root named Product.
 * Each attribute is a nullable property, and explicit implementations of the contract interface
 * cast values to the concrete nested types. The constructor gives every nested price,
 * strikethrough price, discount rule, category, option value, brand and tax class slot an empty
 * object, and creates empty image and tax-amount lists. Merge fills only this entity's null or
 * empty members from a source entity. Clone copies the entity with its own lists, and
 * ExpliciteDispose disposes the list items before the base disposal runs. The two lists belong to
 * this entity and change only through the array setters and the helper methods at the end.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Contractv = Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// The attributes bind the type to the XML element Product and attach ProductValidator and
	/// ResourceMemberNameEntity through framework attributes. The base ProductIdEntity supplies
	/// members that Merge reads and fills: ItemSKU, ProductLanguage, OptionTypes1 to 3,
	/// OptionValues1 to 3, ProductType, ParentItemSKU and ParentItemID.
	/// </summary>
	[Serializable]
    [XmlRoot("Product")]
    [ServiceValidator(typeof(ProductValidator))]
    [Ox.Sys.OxServices.Entity.ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class ProductBaseEntity : ProductIdEntity, Contractv::IProductBaseEntity
	{
        /// <summary>
        /// Releases the two lists, images first and tax amounts second: every item is disposed, the
        /// list is emptied and the field is set to null. The null checks skip this work on a second
        /// call. Afterwards the ImagesList and TaxAmountList getters return null. CountImages,
        /// InitImagesList, the list setters and the add, remove and count helpers read the fields
        /// directly and would throw, so they must not be called after disposal.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                if(imagesList != null)
                {
                    imagesList.DisposeAll();
                    imagesList.Clear();
                    imagesList = null;
                }

                if (taxAmountList != null)
                {
                    taxAmountList.DisposeAll();
                    taxAmountList.Clear();
                    taxAmountList = null;
                }
            }
            finally
            {
                // Being in the finally block, the base disposal runs even when disposing a list
                // item throws. In that case the rest of that list's cleanup is skipped and the
                // field keeps its reference.
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// OptPropertyID and DynamicImages are auto-properties that the constructor and Merge never
        /// touch. They stay null until a caller sets them, and Clone carries them over only through
        /// MemberwiseClone.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public int? OptPropertyID { get; set; }

        [IgnoreServicePropertyInfos]
        public bool? DynamicImages { get; set; }

        /// <summary>
        /// Backing fields for the scalar properties. Every value type is nullable, so null can mean
        /// "not set", and Merge tests exactly that before taking a value from its source; strings
        /// are treated as not set when IsNullOrEmpty is true for them.
        /// </summary>
        private string bigImgFileName;
		private int? daysToShip = null;
		private string description;
		private string name;
		private string metaTitle;
		private string metaKeywords;
		private string metaDescription;
        private string longDescription;
		/// <summary>
		/// The handling surcharges, eco tax and ship price are filled by Merge independently, so a
		/// merged product can take some of them from itself and the rest from the source.
		/// </summary>
		private double? handlingSurcharge1ST;
		private double? handlingSurchargeOthers;
		private double? ecoTaxTI;
		private double? shipPrice;
		private int? weight;
		private int? dimensionHeight;
		private int? dimensionLength;
		private int? dimensionWidth;
		private string smallImgFileName;
		private double? taxRate;

        /// <summary>
        /// The two lists are created by the constructor, exposed as array copies by the public
        /// properties, and emptied with their items disposed by ExpliciteDispose and the RemoveAll
        /// helpers.
        /// </summary>
        private List<ImagesListIdEntity> imagesList;
        private List<TaxAmountEntity> taxAmountList;
        
        /// <summary>
        /// Ten price slots and ten strikethrough slots, each pairing a Value with a VATIncluded
        /// flag. The constructor fills every slot with an empty instance so Merge can test Value
        /// directly without a null slot stopping it.
        /// </summary>
        private PriceVATModeEntity price;
        private PriceVATModeEntity price1;
        private PriceVATModeEntity price2;
        private PriceVATModeEntity price3;
        private PriceVATModeEntity price4;
        private PriceVATModeEntity price5;
        private PriceVATModeEntity price6;
        private PriceVATModeEntity price7;
        private PriceVATModeEntity price8;
        private PriceVATModeEntity price9;
        private PriceVATModeEntity strikethroughPrice;
        private PriceVATModeEntity strikethroughPrice1;
        private PriceVATModeEntity strikethroughPrice2;
        private PriceVATModeEntity strikethroughPrice3;
        private PriceVATModeEntity strikethroughPrice4;
        private PriceVATModeEntity strikethroughPrice5;
        private PriceVATModeEntity strikethroughPrice6;
        private PriceVATModeEntity strikethroughPrice7;
        private PriceVATModeEntity strikethroughPrice8;
        private PriceVATModeEntity strikethroughPrice9;


        /// <summary>
        /// Ten discount rule slots; Merge only ever copies their Name from the source.
        /// </summary>
        private DiscountRuleIdEntity discountRuleId;
        private DiscountRuleIdEntity discountRuleId1;
        private DiscountRuleIdEntity discountRuleId2;
        private DiscountRuleIdEntity discountRuleId3;
        private DiscountRuleIdEntity discountRuleId4;
        private DiscountRuleIdEntity discountRuleId5;
        private DiscountRuleIdEntity discountRuleId6;
        private DiscountRuleIdEntity discountRuleId7;
        private DiscountRuleIdEntity discountRuleId8;
        private DiscountRuleIdEntity discountRuleId9;

        /// <summary>
        /// Ten category slots; Merge copies only their Name, and only into a slot that is not null
        /// on this side.
        /// </summary>
        private CategoryEntity category1;
        private CategoryEntity category2;
        private CategoryEntity category3;
        private CategoryEntity category4;
        private CategoryEntity category5;
        private CategoryEntity category6;
        private CategoryEntity category7;
        private CategoryEntity category8;
        private CategoryEntity category9;
        private CategoryEntity category10;

        /// <summary>
        /// The brand is created by the constructor. Merge reads Name on this brand and on the
        /// source's brand without a null check.
        /// </summary>
        private BrandEntity brand;
        
        /// <summary>
        /// Stock display and out-of-stock behaviour settings. Each is taken from the source by
        /// Merge only while it is null here, so an explicit false is kept.
        /// </summary>
        private bool? showIfOutOfStock;
        private bool? saleIfOutOfStock;
        private int? saleIfOutOfStockScenario;

        private bool? showDaysToship;
        private bool? showInStockNote = null;
        private bool? showStockLevel;

        private string discountGridCode;



        /// <summary>
        /// lastUpdateDate is never filled by Merge, so a merged entity keeps its own date or none.
        /// </summary>
        private DateTime? lastUpdateDate;
        /// <summary>
        /// Additional-image display settings. InitImagesList sets all seven of them, and Merge
        /// fills each one from the source only while it is null here.
        /// </summary>
        private Int16? additionalImagesWidth;
        private Int16? additionalImagesHeight;
		
		private Int16? additionalImagesThumbnailWidth;
		private Int16? additionalImagesZoomWidth;
		private byte? additionalImagesZoomPosition ;
		private Int16? additionalImagesZoomHeight;
		
		private byte? additionalImagesThumbnailChangeMode;

        /// <summary>
        /// EAN code, condition and guarantee are merged one by one; the byte values use null as
        /// "not set", so 0 counts as set.
        /// </summary>
        private string eANCode;
        private byte? itemCondition;
        private byte? guarantee;
		
		private double? cost;
		
		/// <summary>
		/// The linked item is stored as an ID, a SKU and a language. Merge fills each part
		/// separately, so the three can end up coming partly from this entity and partly from the
		/// source.
		/// </summary>
		private int? linkedItemID;
		private string linkedItemSKU;
		private string linkedItemLanguage;
        
        private bool? optionIsDefault;

        /// <summary>
        /// Visibility and position are nullable so that Merge can tell "not given" from false or 0.
        /// </summary>
        private bool? visible;
        private int? position;
        private string mPN;

        private string canonicalURLCustomizedContent;

        /// <summary>
        /// Review rating and count are never filled by Merge or set by the constructor here.
        /// </summary>
        private double? reviewRating;
        private Int16? reviewCount;

        /// <summary>
        /// taxCountryISOCode, familyName and urlExternalLink are strings filled by Merge when
        /// IsNullOrEmpty is true for them.
        /// </summary>
        private string taxCountryISOCode;
        private string familyName;
        private string urlExternalLink;

        /// <summary>
        /// The tax class is created by the constructor. Merge either blanks its Name and OxId or
        /// fills an empty Name, depending on resetTaxClass.
        /// </summary>
        private TaxClassEntity taxClass;

        private string comment;

        /// <summary>
        /// itemType, creationDate and hasAttributes are never filled by Merge; dateOfAvailability,
        /// highlightType and state are.
        /// </summary>
        private int? itemType;

        private DateTime? dateOfAvailability;

        private byte? highlightType;

        private int? state;

        private DateTime? creationDate;

        private bool? hasAttributes;

		/// <summary>
		/// Internal, so instances are created only inside this assembly. ItemSKU gets a single
		/// space, so the inherited SKU is not null on a fresh entity. The lists start empty. Every
		/// nested price, strikethrough price, category, option value, brand, discount rule and tax
		/// class slot gets a new empty object, which lets callers and Merge write through chains
		/// such as Price.Value or Category4.Name straight away.
		/// </summary>
		internal ProductBaseEntity()
		{
            this.ItemSKU = " ";
            this.imagesList = new List<ImagesListIdEntity>();
            this.taxAmountList = new List<TaxAmountEntity>();
            this.price = new PriceVATModeEntity();
            this.price1 = new PriceVATModeEntity();
            this.price2 = new PriceVATModeEntity();
            this.price3 = new PriceVATModeEntity();
            this.price4 = new PriceVATModeEntity();
            this.price5 = new PriceVATModeEntity();
            this.price6 = new PriceVATModeEntity();
            this.price7 = new PriceVATModeEntity();
            this.price8 = new PriceVATModeEntity();
            this.price9 = new PriceVATModeEntity();
            this.category1 = new CategoryEntity();
            this.category2 = new CategoryEntity();
            this.category3 = new CategoryEntity();
            this.category4 = new CategoryEntity();
            this.category5 = new CategoryEntity();
            this.category6 = new CategoryEntity();
            this.category7 = new CategoryEntity();
            this.category8 = new CategoryEntity();
            this.category9 = new CategoryEntity();
            this.category10 = new CategoryEntity();
			this.OptionValues1 = new OptionValuesEntity();
			this.OptionValues2 = new OptionValuesEntity();
			this.OptionValues3 = new OptionValuesEntity();
			this.brand = new BrandEntity();
            this.strikethroughPrice = new PriceVATModeEntity();
            this.strikethroughPrice1 = new PriceVATModeEntity();
            this.strikethroughPrice2 = new PriceVATModeEntity();
            this.strikethroughPrice3 = new PriceVATModeEntity();
            this.strikethroughPrice4 = new PriceVATModeEntity();
            this.strikethroughPrice5 = new PriceVATModeEntity();
            this.strikethroughPrice6 = new PriceVATModeEntity();
            this.strikethroughPrice7 = new PriceVATModeEntity();
            this.strikethroughPrice8 = new PriceVATModeEntity();
            this.strikethroughPrice9 = new PriceVATModeEntity();
            this.discountRuleId = new DiscountRuleIdEntity();
            this.discountRuleId1 = new DiscountRuleIdEntity();
            this.discountRuleId2 = new DiscountRuleIdEntity();
            this.discountRuleId3 = new DiscountRuleIdEntity();
            this.discountRuleId4 = new DiscountRuleIdEntity();
            this.discountRuleId5 = new DiscountRuleIdEntity();
            this.discountRuleId6 = new DiscountRuleIdEntity();
            this.discountRuleId7 = new DiscountRuleIdEntity();
            this.discountRuleId8 = new DiscountRuleIdEntity();
            this.discountRuleId9 = new DiscountRuleIdEntity();
            this.taxClass = new TaxClassEntity();
        }


        /// <summary>
        /// Counts entries that carry at least one file name, testing the main, thumbnail and zoom
        /// names with IsNullOrEmpty. ImageListIdCount, in contrast, counts every entry. Example:
        /// ten entries where only entries 0 and 3 have a thumbnail name and the rest have no names
        /// give 2 here and 10 from ImageListIdCount.
        /// </summary>
        public int CountImages()
        {
            int res = 0;
            for (int i = 0; i < this.imagesList.Count; i++)
            {
                if (!this.imagesList[i].ImgFileName.IsNullOrEmpty() || !this.imagesList[i].ThumbnailImgFileName.IsNullOrEmpty() || !this.imagesList[i].ZoomImgFileName.IsNullOrEmpty())
                {
                    res++;
                }
            }

            return res;
        }

        /// <summary>
        /// Appends ten new entries, each built from the template's three file names, so no two
        /// slots share an object with each other or with the template. Existing entries are kept,
        /// so a list of 3 grows to 13. It then sets the zoom position to 4 and the five sizes and
        /// the thumbnail change mode to 0. Those settings are then non-null, so a later Merge keeps
        /// them rather than taking the source's values. imagesListId must not be null.
        /// </summary>
        public void InitImagesList(ImagesListIdEntity imagesListId)
        {
            for (int i = 0; i < 10; i++)
            {
                this.imagesList.Add(new ImagesListIdEntity(imagesListId.ImgFileName, imagesListId.ThumbnailImgFileName, imagesListId.ZoomImgFileName));
            }

            this.additionalImagesZoomPosition = 4;
            this.additionalImagesWidth = this.additionalImagesHeight = this.additionalImagesThumbnailWidth = this.additionalImagesZoomWidth = this.additionalImagesZoomHeight = 0;
            this.additionalImagesThumbnailChangeMode = 0;
        }

		/// <summary>
		/// Price to Price9 through the interface delegate to the public properties. The setter
		/// casts, so an IPriceVATModeEntity of another class throws InvalidCastException, while
		/// null passes the cast and empties the slot.
		/// </summary>
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price
		{
			get { return Price; }
			set { Price = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price1
		{
			get { return Price1; }
			set { Price1 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price2
		{
			get { return Price2; }
			set { Price2 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price3
		{
			get { return Price3; }
			set { Price3 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price4
		{
			get { return Price4; }
			set { Price4 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price5
		{
			get { return Price5; }
			set { Price5 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price6
		{
			get { return Price6; }
			set { Price6 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price7
		{
			get { return Price7; }
			set { Price7 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price8
		{
			get { return Price8; }
			set { Price8 = (PriceVATModeEntity)value; }
		}
		Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.Price9
		{
			get { return Price9; }
			set { Price9 = (PriceVATModeEntity)value; }
		}
		/// <summary>
		/// Category1 to Category10 through the interface use the fields directly, with the same
		/// cast rule. A slot left null this way is skipped by Merge on this side.
		/// </summary>
		Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category1
		{
			get { return category1; }
			set { category1 = (CategoryEntity)value; }
		}
		Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category2
		{
			get { return category2; }
			set { category2 = (CategoryEntity)value; }
		}
		Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category3
		{
			get { return category3; }
			set { category3 = (CategoryEntity)value; }
        }
        Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category4
        {
            get { return category4; }
            set { category4 = (CategoryEntity)value; }
        }
        Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category5
        {
            get { return category5; }
            set { category5 = (CategoryEntity)value; }
        }
        Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category6
        {
            get { return category6; }
            set { category6 = (CategoryEntity)value; }
        }
        Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category7
        {
            get { return category7; }
            set { category7 = (CategoryEntity)value; }
        }
        Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category8
        {
            get { return category8; }
            set { category8 = (CategoryEntity)value; }
        }
        Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category9
        {
            get { return category9; }
            set { category9 = (CategoryEntity)value; }
        }
        Contractv::ICategoryEntity Contractv::IProductBaseEntity.Category10
        {
            get { return category10; }
            set { category10 = (CategoryEntity)value; }
        }

        /// <summary>
        /// Same cast rule for the brand; Merge reads Brand.Name on both entities, so setting null
        /// here makes a later Merge throw NullReferenceException.
        /// </summary>
        Contractv::IBrandEntity Contractv::IProductBaseEntity.Brand
        {
            get { return brand; }
            set { brand = (BrandEntity)value; }
        }

        /// <summary>
        /// Serialized as an ImagesList element with one ImageList child per entry. The getter
        /// returns a new array on each call that holds the same entry objects as the list. Editing
        /// an element through it changes this entity, but replacing array cells does not, and after
        /// ExpliciteDispose it returns null. The setter empties the current list through
        /// ClearAndDispose and then adds the given entries, which this entity then owns. value must
        /// not be null, because AddRange throws on null.
        /// </summary>
        [XmlArray("ImagesList")]
        [XmlArrayItem("ImageList")]
        [IgnoreServicePropertyInfos]
        [ServicePropertyInfos]
        public ImagesListIdEntity[] ImagesList
        {
            get 
            {
                if (this.imagesList != null)
                {
                    return this.imagesList.ToArray();
                }
                 return null;
            }
            set 
            {
                this.imagesList.ClearAndDispose();
                this.imagesList.AddRange(value);
            }
        }

        /// <summary>
        /// Same getter and setter pattern for tax amounts, serialized as TaxAmountList with
        /// TaxAmount children. Merge never reads or fills this list, and Clone gives the copy its
        /// own list holding the same entries.
        /// </summary>
        [XmlArray("TaxAmountList")]
        [XmlArrayItem("TaxAmount")]
        [IgnoreServicePropertyInfos]
        [ServicePropertyInfos]
        public TaxAmountEntity[] TaxAmountList
        {
            get
            {
                if (this.taxAmountList != null)
                {
                    return this.taxAmountList.ToArray();
                }
                return null;
            }
            set 
            {
                this.taxAmountList.ClearAndDispose();
                this.taxAmountList.AddRange(value);
            }
        }
        
        

        /// <summary>
        /// Read-only through the interface. The concrete array is returned as the interface array
        /// type through array covariance, so storing an object of another IImagesListIdEntity class
        /// into the returned array throws ArrayTypeMismatchException.
        /// </summary>
        Contractv::IImagesListIdEntity[] Contractv::IProductBaseEntity.ImagesList
        {
            get { return this.ImagesList; }
        }

        Contractv::ITaxAmountEntity[] Contractv::IProductBaseEntity.TaxAmountList
        {
            get { return this.TaxAmountList; }
        }

        /// <summary>
        /// StrikethroughPrice to StrikethroughPrice9 through the interface read and write the
        /// fields with the same cast rule as the prices.
        /// </summary>
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice
        {
            get { return strikethroughPrice; }
            set { strikethroughPrice = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice1
        {
            get { return strikethroughPrice1; }
            set { strikethroughPrice1 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice2
        {
            get { return strikethroughPrice2; }
            set { strikethroughPrice2 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice3
        {
            get { return strikethroughPrice3; }
            set { strikethroughPrice3 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice4
        {
            get { return strikethroughPrice4; }
            set { strikethroughPrice4 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice5
        {
            get { return strikethroughPrice5; }
            set { strikethroughPrice5 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice6
        {
            get { return strikethroughPrice6; }
            set { strikethroughPrice6 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice7
        {
            get { return strikethroughPrice7; }
            set { strikethroughPrice7 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice8
        {
            get { return strikethroughPrice8; }
            set { strikethroughPrice8 = (PriceVATModeEntity)value; }
        }
        Contractv::IPriceVATModeEntity Contractv::IProductBaseEntity.StrikethroughPrice9
        {
            get { return strikethroughPrice9; }
            set { strikethroughPrice9 = (PriceVATModeEntity)value; }
        }



        /// <summary>
        /// DiscountRuleId to DiscountRuleId9 through the interface follow the same cast rule; a
        /// null slot is skipped by Merge.
        /// </summary>
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId
        {
            get { return discountRuleId; }
            set { discountRuleId = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId1
        {
            get { return discountRuleId1; }
            set { discountRuleId1 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId2
        {
            get { return discountRuleId2; }
            set { discountRuleId2 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId3
        {
            get { return discountRuleId3; }
            set { discountRuleId3 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId4
        {
            get { return discountRuleId4; }
            set { discountRuleId4 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId5
        {
            get { return discountRuleId5; }
            set { discountRuleId5 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId6
        {
            get { return discountRuleId6; }
            set { discountRuleId6 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId7
        {
            get { return discountRuleId7; }
            set { discountRuleId7 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId8
        {
            get { return discountRuleId8; }
            set { discountRuleId8 = (DiscountRuleIdEntity)value; }
        }
        Contractv::IDiscountRuleIdEntity Contractv::IProductBaseEntity.DiscountRuleId9
        {
            get { return discountRuleId9; }
            set { discountRuleId9 = (DiscountRuleIdEntity)value; }
        }
        
        /// <summary>
        /// The Order numbers on ServicePropertyInfos do not follow declaration order;
        /// HandlingSurcharge1ST has 221 while ShipPrice right after it has 40. Moving a property
        /// within the file therefore leaves its Order unchanged.
        /// </summary>
        [ServicePropertyInfos(Order = 2)]
        [SEOuseful(BestPractice = true, BestPosition = 0)]
        public string Name
		{
            get { return name; }
            set{ name = value;}
		}

        [ServicePropertyInfos(Order = 3)]
        public string Description
		{
            get { return description; }
            set {description = value; }
		}

        /// <summary>
        /// IgnoreServicePropertyInfos is a framework attribute of its own. XmlSerializer looks only
        /// at its own attributes, so it still writes this public read-write property.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price
        {
            get { return price; }
            set { price = value; }
        }


        /// <summary>
        /// Compared with null by Merge, so a tax rate of 0 here is kept and a source rate of 20 is
        /// not copied.
        /// </summary>
        [ServicePropertyInfos(Order = 6)]
        public Double? TaxRate
		{
            get { return taxRate; }
            set { taxRate = value; }
		}

        [ServicePropertyInfos(Order = 7)]
        public Double? EcotaxTI
		{
            get { return ecoTaxTI; }
            set { ecoTaxTI = value; }
		}

        [ServicePropertyInfos(Order = 8)]
        public string LongDescription
        {
            get { return longDescription; }
            set { longDescription = value; }
        }


        /// <summary>
        /// The big and small image names are separate from the image list and are filled from the
        /// source independently of resetAdditionnalImage.
        /// </summary>
        [ServicePropertyInfos(Order = 9)]
        public string BigImgFileName
		{
            get { return bigImgFileName; }
            set { bigImgFileName = value; }
		}

        [ServicePropertyInfos(Order = 10)]
        public string SmallImgFileName
		{
            get { return smallImgFileName; }
            set { smallImgFileName = value; }
		}



        /// <summary>
        /// A category slot set to null here is skipped by Merge. A non-null slot with an empty Name
        /// takes the Name of the source's matching slot, which must then exist.
        /// </summary>
        [ServicePropertyInfos(Order = 12)]
        public CategoryEntity Category1
        {
            get { return category1; }
            set { category1 = value; }
        }

        [ServicePropertyInfos(Order = 13)]
        public CategoryEntity Category2
        {
            get { return category2; }
            set { category2 = value; }
        }

        [ServicePropertyInfos(Order = 14)]
        public CategoryEntity Category3
        {
            get { return category3; }
            set { category3 = value; }
        }

        [ServicePropertyInfos(Order = 15)]
        public string FamilyName
        {
            get { return familyName; }
            set { familyName = value; }
        }

        /// <summary>
        /// Replacing the brand object here also replaces what the interface Brand returns, since
        /// both read the same field.
        /// </summary>
        [ServicePropertyInfos(Order = 16)]
        public BrandEntity Brand
        {
            get { return brand; }
            set { brand = value; }
        }


        /// <summary>
        /// Merge treats null as "not set" for these flags, so false survives a merge with a source
        /// that has true.
        /// </summary>
        [ServicePropertyInfos(Order = 19)]
        public Boolean? ShowInStockNote
        {
            get { return showInStockNote; }
            set { showInStockNote = value; }
        }

        [ServicePropertyInfos(Order = 20)]
        public Boolean? ShowStockLevel
        {
            get { return showStockLevel; }
            set { showStockLevel = value; }
        }

        [ServicePropertyInfos(Order = 21)]
        public Int32? DaysToShip
		{
            get { return daysToShip; }
            set { daysToShip = value; }
		}

         [ServicePropertyInfos(Order = 22)]
        public Boolean? ShowIfOutOfStock
		{
            get { return showIfOutOfStock; }
            set { showIfOutOfStock = value; }
		}

         [ServicePropertyInfos(Order = 23)]
         public Boolean? SaleIfOutOfStock
		{
            get { return saleIfOutOfStock; }
            set { saleIfOutOfStock = value; }
		}

         [ServicePropertyInfos(Order = 24)]
        public int? SaleIfOutOfStockScenario
		{
            get { return saleIfOutOfStockScenario; }
            set { saleIfOutOfStockScenario = value; }
		}

        [ServicePropertyInfos(Order = 25)]
        public bool? ShowDaysToship
		{
            get { return showDaysToship; }
            set { showDaysToship = value; }
        }

        /// <summary>
        /// Weight and the three dimensions are integers compared with null in Merge. This entity's
        /// 0 stays even if the source has 500.
        /// </summary>
        [ServicePropertyInfos(Order = 26)]
        public Int32? Weight
		{
            get { return weight; }
            set { weight = value; }
		}

        [ServicePropertyInfos(Order = 27)]
        public Int32? DimensionHeight
        {
            get { return dimensionHeight; }
            set { dimensionHeight = value; }
        }

        [ServicePropertyInfos(Order = 28)]
        public Int32? DimensionWidth
        {
            get { return dimensionWidth; }
            set { dimensionWidth = value; }
        }

        [ServicePropertyInfos(Order = 29)]
        public Int32? DimensionLength
        {
            get { return dimensionLength; }
            set { dimensionLength = value; }
        }

        [ServicePropertyInfos(Order = 221)]
        public Double? HandlingSurcharge1ST
		{
            get { return handlingSurcharge1ST; }
            set { handlingSurcharge1ST = value; }
		}

        [ServicePropertyInfos(Order = 222)]
        public Double? HandlingSurchargeOthers
		{
            get { return handlingSurchargeOthers; }
            set { handlingSurchargeOthers = value; }
		}

        /// <summary>
        /// ShipPrice has Order 40, between the stock settings and the meta fields, although it is
        /// declared among the surcharges.
        /// </summary>
        [ServicePropertyInfos(Order = 40)]
        public Double? ShipPrice
		{
            get { return shipPrice; }
            set { shipPrice = value; }
		}
		
        [ServicePropertyInfos(Order = 220)]
        public string DiscountGridCode
        {
            get { return discountGridCode; }
            set { discountGridCode = value; }
        }

        /// <summary>
        /// The meta title, canonical content, description and keywords each follow the
        /// fill-if-empty rule in Merge on their own.
        /// </summary>
        [ServicePropertyInfos(Order=56)]
        public string MetaTitle
        {
            get { return metaTitle;}
            set { metaTitle = value;}
        }

        [ServicePropertyInfos(Order=57)]
        public string CanonicalURLCustomizedContent
        {
            get { return canonicalURLCustomizedContent; }
            set { canonicalURLCustomizedContent = value; }
        }

        [ServicePropertyInfos(Order=58)]
        public string MetaDescription
        {
            get { return metaDescription; }
            set { metaDescription = value; }
        }

        [ServicePropertyInfos(Order=59)]
        public string MetaKeywords
        {
            get { return metaKeywords; }
            set { metaKeywords = value; }
        }


        /// <summary>
        /// The price slots Price1 to Price9 behave like Price: they are never null on a fresh
        /// entity, but a caller can set them to null, and Merge then skips that slot.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price1
        {
            get { return price1; }
            set { price1 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price2
        {
            get { return price2; }
            set { price2 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price3
        {
            get { return price3; }
            set { price3 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price4
        {
            get { return price4; }
            set { price4 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price5
        {
            get { return price5; }
            set { price5 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price6
        {
            get { return price6; }
            set { price6 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price7
        {
            get { return price7; }
            set { price7 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price8
        {
            get { return price8; }
            set { price8 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity Price9
        {
            get { return price9; }
            set { price9 = value; }
        }


        /// <summary>
        /// Carries both ServicePropertyInfos and IgnoreServicePropertyInfos. Merge never fills it.
        /// </summary>
        [ServicePropertyInfos(Order = 46)]
        [IgnoreServicePropertyInfos]
        public DateTime? LastUpdateDate
        {
            get { return lastUpdateDate; }
            set { lastUpdateDate = value; }
        }
                
        /// <summary>
        /// The additional-image size properties hold Int16 values and are set to 0 by
        /// InitImagesList.
        /// </summary>
        [ServicePropertyInfos(Order = 240)]
        public Int16? AdditionalImagesWidth
        {
            get { return additionalImagesWidth; }
            set { additionalImagesWidth = value; }
        }

        [ServicePropertyInfos(Order = 241)]
        public Int16? AdditionalImagesHeight
        {
            get { return additionalImagesHeight; }
            set { additionalImagesHeight = value; }
        }

        [ServicePropertyInfos(Order = 242)]
        public Int16? AdditionalImagesThumbnailWidth
        {
            get { return additionalImagesThumbnailWidth; }
            set { additionalImagesThumbnailWidth = value; }
        }

        [ServicePropertyInfos(Order = 243)]
        public byte? AdditionalImagesThumbnailChangeMode
        {
            get { return additionalImagesThumbnailChangeMode; }
            set { additionalImagesThumbnailChangeMode = value; }
        }

        [ServicePropertyInfos(Order = 244)]
        public Int16? AdditionalImagesZoomWidth
        {
            get { return additionalImagesZoomWidth; }
            set { additionalImagesZoomWidth = value; }
        }

        [ServicePropertyInfos(Order = 246)]
        public Int16? AdditionalImagesZoomHeight
        {
            get { return additionalImagesZoomHeight; }
            set { additionalImagesZoomHeight = value; }
        }

        /// <summary>
        /// LinkedItemID, LinkedItemSKU and LinkedItemLanguage are merged independently of each
        /// other.
        /// </summary>
        [ServicePropertyInfos(Order = 250)]
        public Int32? LinkedItemID
        {
            get { return linkedItemID; }
            set { linkedItemID = value; }
        }
        
        [ServicePropertyInfos(Order = 251)]
        public string LinkedItemSKU
        {
            get { return linkedItemSKU; }
            set { linkedItemSKU = value; }
        }

        [ServicePropertyInfos(Order = 252)]
        public string LinkedItemLanguage
        {
            get { return linkedItemLanguage; }
            set { linkedItemLanguage = value; }
        }

        [ServicePropertyInfos(Order = 253)]
        public byte? AdditionalImagesZoomPosition
        {
            get { return additionalImagesZoomPosition; }
            set { additionalImagesZoomPosition = value; }
        }

        [ServicePropertyInfos(Order = 254)]
        public string UrlExternalLink
        {
            get { return urlExternalLink; }
            set { urlExternalLink = value; }
        }

        /// <summary>
        /// OptionIsDefault uses null as "not set", so Merge keeps an explicit false here.
        /// </summary>
        [ServicePropertyInfos(Order = 36)]
        public bool? OptionIsDefault
        {
            get { return optionIsDefault; }
            set { optionIsDefault = value; }
        }

        [ServicePropertyInfos(Order = 71)]
        public string EANCode
        {
            get { return eANCode; }
            set { eANCode = value; }
        }

        [ServicePropertyInfos(Order = 72)]
        public byte? ItemCondition
        {
            get { return itemCondition; }
            set { itemCondition = value; }
        }
    
        [ServicePropertyInfos(Order = 73)]
        public byte? Guarantee
        {
            get { return guarantee; }
            set { guarantee = value; }
        }


        /// <summary>
        /// Visible and Position are taken from the source only while null, so an entity that states
        /// false or 0 keeps it.
        /// </summary>
        [ServicePropertyInfos(Order = 132)]
        public bool? Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        [ServicePropertyInfos(Order = 133)]
        public int? Position
        {
            get { return position; }
            set { position = value; }
        }

        [ServicePropertyInfos(Order = 134)]
        public string MPN
        {
            get { return mPN; }
            set { mPN = value; }
        }


        /// <summary>
        /// The strikethrough slots mirror the price slots: Merge fills one only when its Value is
        /// null, copying VATIncluded along with Value.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice
        {
            get { return strikethroughPrice; }
            set { strikethroughPrice = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice1
        {
            get { return strikethroughPrice1; }
            set { strikethroughPrice1 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice2
        {
            get { return strikethroughPrice2; }
            set { strikethroughPrice2 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice3
        {
            get { return strikethroughPrice3; }
            set { strikethroughPrice3 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice4
        {
            get { return strikethroughPrice4; }
            set { strikethroughPrice4 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice5
        {
            get { return strikethroughPrice5; }
            set { strikethroughPrice5 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice6
        {
            get { return strikethroughPrice6; }
            set { strikethroughPrice6 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice7
        {
            get { return strikethroughPrice7; }
            set { strikethroughPrice7 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice8
        {
            get { return strikethroughPrice8; }
            set { strikethroughPrice8 = value; }
        }

        [IgnoreServicePropertyInfos]
        public PriceVATModeEntity StrikethroughPrice9
        {
            get { return strikethroughPrice9; }
            set { strikethroughPrice9 = value; }
        }

        /// <summary>
        /// TaxCountryISOCode and Cost are filled by Merge, with Cost compared with null so 0 is
        /// kept.
        /// </summary>
        [ServicePropertyInfos(Order = 231)]
        public string TaxCountryISOCode
        {
            get { return taxCountryISOCode; }
            set { taxCountryISOCode = value; }
        }

        [ServicePropertyInfos(Order = 232)]
        public double? Cost
        {
            get { return cost; }
            set { cost = value; }
        }

        /// <summary>
        /// ReviewRating and ReviewCount are excluded from service property infos and are not filled
        /// by Merge.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public double? ReviewRating
        {
            get { return reviewRating; }
            set { reviewRating = value; }
        }

        [IgnoreServicePropertyInfos]
        public Int16? ReviewCount
        {
            get { return reviewCount; }
            set { reviewCount = value; }
        }

        /// <summary>
        /// The discount rule slots carry Order 200 to 209, in slot order.
        /// </summary>
        [ServicePropertyInfos(Order = 200)]
        public DiscountRuleIdEntity DiscountRuleId
        {
            get { return discountRuleId; }
            set { discountRuleId = value; }
        }
        [ServicePropertyInfos(Order = 201)]
        public DiscountRuleIdEntity DiscountRuleId1
        {
            get { return discountRuleId1; }
            set { discountRuleId1 = value; }
        }
        [ServicePropertyInfos(Order = 202)]
        public DiscountRuleIdEntity DiscountRuleId2
        {
            get { return discountRuleId2; }
            set { discountRuleId2 = value; }
        }
        [ServicePropertyInfos(Order = 203)]
        public DiscountRuleIdEntity DiscountRuleId3
        {
            get { return discountRuleId3; }
            set { discountRuleId3 = value; }
        }
        [ServicePropertyInfos(Order = 204)]
        public DiscountRuleIdEntity DiscountRuleId4
        {
            get { return discountRuleId4; }
            set { discountRuleId4 = value; }
        }
        [ServicePropertyInfos(Order = 205)]
        public DiscountRuleIdEntity DiscountRuleId5
        {
            get { return discountRuleId5; }
            set { discountRuleId5 = value; }
        }
        [ServicePropertyInfos(Order = 206)]
        public DiscountRuleIdEntity DiscountRuleId6
        {
            get { return discountRuleId6; }
            set { discountRuleId6 = value; }
        }
        [ServicePropertyInfos(Order = 207)]
        public DiscountRuleIdEntity DiscountRuleId7
        {
            get { return discountRuleId7; }
            set { discountRuleId7 = value; }
        }
        [ServicePropertyInfos(Order = 208)]
        public DiscountRuleIdEntity DiscountRuleId8
        {
            get { return discountRuleId8; }
            set { discountRuleId8 = value; }
        }
        [ServicePropertyInfos(Order = 209)]
        public DiscountRuleIdEntity DiscountRuleId9
        {
            get { return discountRuleId9; }
            set { discountRuleId9 = value; }
        }

        /// <summary>
        /// The public and interface TaxClass members share the taxClass field, so a value set
        /// through either is seen by both.
        /// </summary>
        [ServicePropertyInfos(Order = 233)]
        public TaxClassEntity TaxClass
        {
            get { return taxClass; }
            set { taxClass = value; }
        }

        Contractv::ITaxClassEntity Contractv::IProductBaseEntity.TaxClass
        {
            get { return taxClass; }
            set { taxClass = (TaxClassEntity) value; }
        }

        [ServicePropertyInfos(Order = 234)]
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// ItemType is never filled by Merge, unlike DateOfAvailability, HighlightType and State
        /// below it.
        /// </summary>
        [ServicePropertyInfos(Order = 235)]
        public int? ItemType
        {
            get { return itemType; }
            set { itemType = value; }
        }


        [ServicePropertyInfos(Order = 236)]
        public DateTime? DateOfAvailability
        {
            get { return dateOfAvailability; }
            set { dateOfAvailability = value; }
        }

        [ServicePropertyInfos(Order = 237)]
        public byte? HighlightType
        {
            get { return highlightType; }
            set { highlightType = value; }
        }

        [ServicePropertyInfos(Order = 238)]
        public int? State
        {
            get { return state; }
            set { state = value; }
        }

        /// <summary>
        /// Category4 to Category10 carry Order 255 to 261, apart from Category1 to Category3 at 12
        /// to 14.
        /// </summary>
        [ServicePropertyInfos(Order = 255)]
        public CategoryEntity Category4
        {
            get { return category4; }
            set { category4 = value; }
        }
        [ServicePropertyInfos(Order = 256)]
        public CategoryEntity Category5
        {
            get { return category5; }
            set { category5 = value; }
        }
        [ServicePropertyInfos(Order = 257)]
        public CategoryEntity Category6
        {
            get { return category6; }
            set { category6 = value; }
        }
        [ServicePropertyInfos(Order = 258)]
        public CategoryEntity Category7
        {
            get { return category7; }
            set { category7 = value; }
        }

        [ServicePropertyInfos(Order = 259)]
        public CategoryEntity Category8
        {
            get { return category8; }
            set { category8 = value; }
        }

        [ServicePropertyInfos(Order = 260)]
        public CategoryEntity Category9
        {
            get { return category9; }
            set { category9 = value; }
        }

        [ServicePropertyInfos(Order = 261)]
        public CategoryEntity Category10
        {
            get { return category10; }
            set { category10 = value; }
        }

        /// <summary>
        /// CreationDate and HasAttributes are not part of Merge, so a merge never changes them.
        /// </summary>
        [ServicePropertyInfos(Order = 262)]
        public DateTime? CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        [ServicePropertyInfos(Order = 263)]
        public bool? HasAttributes
        {
            get { return hasAttributes; }
            set { hasAttributes = value; }
        }


        /// <summary>
        /// Fills gaps in this entity from sourceEntity and keeps any value it already has. Strings
        /// are copied when IsNullOrEmpty is true, nullable values when null, and nested objects
        /// member by member. resetAdditionnalImage first disposes and removes all image entries,
        /// and resetTaxClass blanks the tax class instead of merging it. sourceEntity must be
        /// non-null. If an exception is thrown partway, the fields filled before it stay filled.
        /// </summary>
        public void Merge(Contractv::IProductBaseEntity sourceEntity, bool resetAdditionnalImage, bool resetTaxClass)
        {
            // Runs before any copying. With the list emptied, the first image loop below is
            // skipped, and the final loop appends the source's entries, up to ten.
            if (resetAdditionnalImage && this.imagesList != null)
            {
                RemoveAllFromImageListId();
            }

            // ItemSKU, ProductLanguage and the other inherited fields follow the same
            // fill-if-empty rule as this class's own members.
            if (this.ItemSKU.IsNullOrEmpty())
            {
                this.ItemSKU = sourceEntity.ItemSKU;
            }

            if (this.ProductLanguage.IsNullOrEmpty())
            {
                this.ProductLanguage = sourceEntity.ProductLanguage;
            }

            // Option types and values are merged only when both sides hold the object. Types fill
            // Name and SystemName, values fill Name and Code, and each member is checked on its
            // own.
            if (this.OptionTypes1 != null && sourceEntity.OptionTypes1 != null)
            {
                if (this.OptionTypes1.Name.IsNullOrEmpty())
                {
                    this.OptionTypes1.Name = sourceEntity.OptionTypes1.Name;
                }

                if (this.OptionTypes1.SystemName.IsNullOrEmpty())
                {
                    this.OptionTypes1.SystemName = sourceEntity.OptionTypes1.SystemName;
                }
            }

            if (this.OptionTypes2 != null && sourceEntity.OptionTypes2 != null)
            {
                if (this.OptionTypes2.Name.IsNullOrEmpty())
                {
                    this.OptionTypes2.Name = sourceEntity.OptionTypes2.Name;
                }

                if (this.OptionTypes2.SystemName.IsNullOrEmpty())
                {
                    this.OptionTypes2.SystemName = sourceEntity.OptionTypes2.SystemName;
                }
            }

            if (this.OptionTypes3 != null && sourceEntity.OptionTypes3 != null)
            {
                if (this.OptionTypes3.Name.IsNullOrEmpty())
                {
                    this.OptionTypes3.Name = sourceEntity.OptionTypes3.Name;
                }

                if (this.OptionTypes3.SystemName.IsNullOrEmpty())
                {
                    this.OptionTypes3.SystemName = sourceEntity.OptionTypes3.SystemName;
                }
            }

            if (this.OptionValues1 != null && sourceEntity.OptionValues1 != null)
            {
                if (this.OptionValues1.Name.IsNullOrEmpty())
                {
                    this.OptionValues1.Name = sourceEntity.OptionValues1.Name;
                }

                if (this.OptionValues1.Code.IsNullOrEmpty())
                {
                    this.OptionValues1.Code = sourceEntity.OptionValues1.Code;
                }
            }

            if (this.OptionValues2 != null && sourceEntity.OptionValues2 != null)
            {
                if (this.OptionValues2.Name.IsNullOrEmpty())
                {
                    this.OptionValues2.Name = sourceEntity.OptionValues2.Name;
                }

                if (this.OptionValues2.Code.IsNullOrEmpty())
                {
                    this.OptionValues2.Code = sourceEntity.OptionValues2.Code;
                }
            }

            if (this.OptionValues3 != null && sourceEntity.OptionValues3 != null)
            {
                if (this.OptionValues3.Name.IsNullOrEmpty())
                {
                    this.OptionValues3.Name = sourceEntity.OptionValues3.Name;
                }

                if (this.OptionValues3.Code.IsNullOrEmpty())
                {
                    this.OptionValues3.Code = sourceEntity.OptionValues3.Code;
                }
            }

            // ProductType and ParentItemID are compared with null rather than IsNullOrEmpty, so
            // any non-null value here wins.
            if (this.ProductType == null)
            {
                this.ProductType = sourceEntity.ProductType;
            }

            if (this.ParentItemSKU.IsNullOrEmpty())
            {
                this.ParentItemSKU = sourceEntity.ParentItemSKU;
            }

            if (this.ParentItemID == null)
            {
                this.ParentItemID = sourceEntity.ParentItemID;
            }

            if (this.BigImgFileName.IsNullOrEmpty())
            {
                this.BigImgFileName = sourceEntity.BigImgFileName;
            }

            if (this.DaysToShip == null)
            {
                this.DaysToShip = sourceEntity.DaysToShip;
            }

            // Description is filled only when empty here; LongDescription is handled on its own
            // further down, so one can come from each entity.
            if (this.Description.IsNullOrEmpty())
            {
                this.Description = sourceEntity.Description;
            }

            // Nullable numbers use == null. If DimensionHeight is 0 here and 30 in the source, 0
            // stays.
            if (this.DimensionHeight == null)
            {
                this.DimensionHeight = sourceEntity.DimensionHeight;
            }


            if (this.DimensionLength == null)
            {
                this.DimensionLength = sourceEntity.DimensionLength;
            }

            if (this.DimensionWidth == null)
            {
                this.DimensionWidth = sourceEntity.DimensionWidth;
            }

            if (this.Weight == null)
            {
                this.Weight = sourceEntity.Weight;
            }

            if(this.EcotaxTI == null)
            {
                this.EcotaxTI = sourceEntity.EcotaxTI;
            }

            if(this.HandlingSurcharge1ST == null)
            {
                this.HandlingSurcharge1ST = sourceEntity.HandlingSurcharge1ST;
            }

            if (this.HandlingSurchargeOthers == null)
            {
                this.HandlingSurchargeOthers = sourceEntity.HandlingSurchargeOthers;
            }

            if (this.ShipPrice == null)
            {
                this.ShipPrice = sourceEntity.ShipPrice;
            }

            // The text and meta fields each copy the source string only when this entity's value
            // is null or empty.
            if (this.LongDescription.IsNullOrEmpty())
            {
                this.LongDescription = sourceEntity.LongDescription;
            }

            if (this.MetaDescription.IsNullOrEmpty())
            {
                this.MetaDescription = sourceEntity.MetaDescription;
            }

            if (this.MetaKeywords.IsNullOrEmpty())
            {
                this.MetaKeywords = sourceEntity.MetaKeywords;
            }

            if (this.MetaTitle.IsNullOrEmpty())
            {
                this.MetaTitle = sourceEntity.MetaTitle;
            }

            if (this.Name.IsNullOrEmpty())
            {
                this.Name = sourceEntity.Name;
            }

            // A price slot is filled only when its Value is null, and VATIncluded is then copied
            // with Value, so the amount and its VAT mode come from the same entity. If this Value
            // is 10 and the source has 12 with VAT included, nothing changes, including this
            // side's VATIncluded. A null slot on either side skips the price.
            if (this.Price != null && sourceEntity.Price != null)
            {
                if (this.Price.Value == null)
                {
                    this.Price.Value = sourceEntity.Price.Value;
                    this.Price.VATIncluded = sourceEntity.Price.VATIncluded;
                }                   
            }
            
            if (this.Price1 != null && sourceEntity.Price1 != null)
            {
                if (this.Price1.Value == null)
                {
                    this.Price1.Value = sourceEntity.Price1.Value;
                    this.Price1.VATIncluded = sourceEntity.Price1.VATIncluded;
                }  
            }

            if (this.Price2 != null && sourceEntity.Price2 != null)
            {
                if (this.Price2.Value == null)
                {
                    this.Price2.Value = sourceEntity.Price2.Value;
                    this.Price2.VATIncluded = sourceEntity.Price2.VATIncluded;
                }
            }

            if (this.Price3 != null && sourceEntity.Price3 != null)
            {
                if (this.Price3.Value == null)
                {
                    this.Price3.Value = sourceEntity.Price3.Value;
                    this.Price3.VATIncluded = sourceEntity.Price3.VATIncluded;
                }  
            }

            if (this.Price4 != null && sourceEntity.Price4 != null)
            {
                if (this.Price4.Value == null)
                {
                    this.Price4.Value = sourceEntity.Price4.Value;
                    this.Price4.VATIncluded = sourceEntity.Price4.VATIncluded;
                }   
            }

            if (this.Price5 != null && sourceEntity.Price5 != null)
            {
                if (this.Price5.Value == null)
                {
                    this.Price5.Value = sourceEntity.Price5.Value;
                    this.Price5.VATIncluded = sourceEntity.Price5.VATIncluded;
                }  
            }

            if (this.Price6 != null && sourceEntity.Price6 != null)
            {
                if (this.Price6.Value == null)
                {
                    this.Price6.Value = sourceEntity.Price6.Value;
                    this.Price6.VATIncluded = sourceEntity.Price6.VATIncluded;
                }                     
            }

            if (this.Price7 != null && sourceEntity.Price7 != null)
            {
                if (this.Price7.Value == null)
                {
                    this.Price7.Value = sourceEntity.Price7.Value;
                    this.Price7.VATIncluded = sourceEntity.Price7.VATIncluded;
                }  
            }

            if (this.Price8 != null && sourceEntity.Price8 != null)
            {
                if (this.Price8.Value == null)
                {
                    this.Price8.Value = sourceEntity.Price8.Value;
                    this.Price8.VATIncluded = sourceEntity.Price8.VATIncluded;
                }   
            }

            if (this.Price9 != null && sourceEntity.Price9 != null)
            {
                if (this.Price9.Value == null)
                {
                    this.Price9.Value = sourceEntity.Price9.Value;
                    this.Price9.VATIncluded = sourceEntity.Price9.VATIncluded;
                }
            }

            // For discount rules only the Name is copied, and only when both slots exist and this
            // Name is empty.
            if (this.DiscountRuleId != null && sourceEntity.DiscountRuleId != null && this.DiscountRuleId.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId.Name = sourceEntity.DiscountRuleId.Name;
            }

            if (this.DiscountRuleId1 != null && sourceEntity.DiscountRuleId1 != null && this.DiscountRuleId1.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId1.Name = sourceEntity.DiscountRuleId1.Name;
            }

            if (this.DiscountRuleId2 != null && sourceEntity.DiscountRuleId2 != null && this.DiscountRuleId2.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId2.Name = sourceEntity.DiscountRuleId2.Name;
            }

            if (this.DiscountRuleId3 != null && sourceEntity.DiscountRuleId3 != null && this.DiscountRuleId3.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId3.Name = sourceEntity.DiscountRuleId3.Name;
            }

            if (this.DiscountRuleId4 != null && sourceEntity.DiscountRuleId4 != null && this.DiscountRuleId4.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId4.Name = sourceEntity.DiscountRuleId4.Name;
            }

            if (this.DiscountRuleId5 != null && sourceEntity.DiscountRuleId5 != null && this.DiscountRuleId5.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId5.Name = sourceEntity.DiscountRuleId5.Name;
            }

            if (this.DiscountRuleId6 != null && sourceEntity.DiscountRuleId6 != null && this.DiscountRuleId6.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId6.Name = sourceEntity.DiscountRuleId6.Name;
            }

            if (this.DiscountRuleId7 != null && sourceEntity.DiscountRuleId7 != null && this.DiscountRuleId7.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId7.Name = sourceEntity.DiscountRuleId7.Name;
            }

            if (this.DiscountRuleId8 != null && sourceEntity.DiscountRuleId8 != null && this.DiscountRuleId8.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId8.Name = sourceEntity.DiscountRuleId8.Name;
            }

            if (this.DiscountRuleId9 != null && sourceEntity.DiscountRuleId9 != null && this.DiscountRuleId9.Name.IsNullOrEmpty())
            {
                this.DiscountRuleId9.Name = sourceEntity.DiscountRuleId9.Name;
            }
               
            // DiscountGridCode is a plain string filled like the other text fields.
            if (this.DiscountGridCode.IsNullOrEmpty())
            {
                this.DiscountGridCode = sourceEntity.DiscountGridCode;
            }

            // Here only this side's slot is null-checked, so when this slot exists with an empty
            // Name, the source's matching category must also exist. Otherwise the dereference
            // throws and the merge stops with the earlier fields already filled.
            if (this.Category1 != null && this.Category1.Name.IsNullOrEmpty())
            {
                this.Category1.Name = sourceEntity.Category1.Name;
            }

            if (this.Category2 != null && this.Category2.Name.IsNullOrEmpty())
            {
                this.Category2.Name = sourceEntity.Category2.Name;
            }

            if (this.Category3 != null && this.Category3.Name.IsNullOrEmpty())
            {
                this.Category3.Name = sourceEntity.Category3.Name;
            }

            if (this.Category4 != null && this.Category4.Name.IsNullOrEmpty())
            {
                this.Category4.Name = sourceEntity.Category4.Name;
            }

            if (this.Category5 != null && this.Category5.Name.IsNullOrEmpty())
            {
                this.Category5.Name = sourceEntity.Category5.Name;
            }

            if (this.Category6 != null && this.Category6.Name.IsNullOrEmpty())
            {
                this.Category6.Name = sourceEntity.Category6.Name;
            }

            if (this.Category7 != null && this.Category7.Name.IsNullOrEmpty())
            {
                this.Category7.Name = sourceEntity.Category7.Name;
            }

            if (this.Category8 != null && this.Category8.Name.IsNullOrEmpty())
            {
                this.Category8.Name = sourceEntity.Category8.Name;
            }

            if (this.Category9 != null && this.Category9.Name.IsNullOrEmpty())
            {
                this.Category9.Name = sourceEntity.Category9.Name;
            }

            if (this.Category10 != null && this.Category10.Name.IsNullOrEmpty())
            {
                this.Category10.Name = sourceEntity.Category10.Name;
            }

            // Neither brand is checked for null, so both entities need a Brand object; the
            // constructor provides one.
            if (this.Brand.Name.IsNullOrEmpty())
            {
                this.Brand.Name = sourceEntity.Brand.Name;
            }
            
            if (this.TaxRate == null)
            {
                this.TaxRate = sourceEntity.TaxRate;
            }

            // SmallImgFileName is filled independently of BigImgFileName above.
            if (this.SmallImgFileName.IsNullOrEmpty())
            {
                this.SmallImgFileName = sourceEntity.SmallImgFileName;
            }

            // The out-of-stock and stock display flags are copied only while null here.
            if (this.ShowIfOutOfStock == null)
            {
                this.ShowIfOutOfStock = sourceEntity.ShowIfOutOfStock;
            }

            if (this.SaleIfOutOfStock == null)
            {
                this.SaleIfOutOfStock = sourceEntity.SaleIfOutOfStock;
            }

            if (this.ShowDaysToship == null)
            {
                this.ShowDaysToship = sourceEntity.ShowDaysToship;
            }

            if (this.ShowInStockNote == null)
            {
                this.ShowInStockNote = sourceEntity.ShowInStockNote;
            }

            if (this.ShowStockLevel == null)
            {
                this.ShowStockLevel = sourceEntity.ShowStockLevel;
            }

            if (this.SaleIfOutOfStockScenario == null)
            {
                this.SaleIfOutOfStockScenario = sourceEntity.SaleIfOutOfStockScenario;
            }

            // The additional-image settings come from the source only while null here. After
            // InitImagesList they are 0 or 4 and stay that way.
            if (this.AdditionalImagesWidth == null)
            {
                this.AdditionalImagesWidth = sourceEntity.AdditionalImagesWidth;
            }

            if (this.AdditionalImagesHeight == null)
            {
                this.AdditionalImagesHeight = sourceEntity.AdditionalImagesHeight;
            }

            if (this.AdditionalImagesThumbnailWidth == null)
            {
                this.AdditionalImagesThumbnailWidth = sourceEntity.AdditionalImagesThumbnailWidth;
            }

            if (this.AdditionalImagesZoomWidth == null)
            {
                this.AdditionalImagesZoomWidth = sourceEntity.AdditionalImagesZoomWidth;
            }

            if (this.AdditionalImagesZoomPosition == null)
            {
                this.AdditionalImagesZoomPosition = sourceEntity.AdditionalImagesZoomPosition;
            }

            if (this.AdditionalImagesZoomHeight == null)
            {
                this.AdditionalImagesZoomHeight = sourceEntity.AdditionalImagesZoomHeight;
            }

            if(this.AdditionalImagesThumbnailChangeMode == null)
            {
                this.AdditionalImagesThumbnailChangeMode = sourceEntity.AdditionalImagesThumbnailChangeMode;
            }

            // Pairs entries by index up to the shorter list and fills each of the three names
            // separately. Each this.ImagesList access builds a new array of the same entry
            // objects, so the assignments change the entries held in imagesList. With 3 entries
            // here and 5 in the source, indices 0 to 2 are filled, and 3 and 4 are left to the
            // final loop.
            if(this.ImagesList != null && sourceEntity.ImagesList != null && this.ImagesList.Length > 0 && sourceEntity.ImagesList.Length > 0)
            {
                for (int i = 0; i < this.ImagesList.Length && i < sourceEntity.ImagesList.Length; i++)
                {
                    if (this.ImagesList[i].ImgFileName.IsNullOrEmpty())
                    {
                        this.ImagesList[i].ImgFileName = sourceEntity.ImagesList[i].ImgFileName;
                    }

                    if (this.ImagesList[i].ZoomImgFileName.IsNullOrEmpty())
                    {
                        this.ImagesList[i].ZoomImgFileName = sourceEntity.ImagesList[i].ZoomImgFileName;
                    }

                    if (this.ImagesList[i].ThumbnailImgFileName.IsNullOrEmpty())
                    {
                        this.ImagesList[i].ThumbnailImgFileName = sourceEntity.ImagesList[i].ThumbnailImgFileName;
                    }
                }
            }

            if (this.LinkedItemID == null)
            {
                this.LinkedItemID = sourceEntity.LinkedItemID;
            }

            // SKU and language use IsNullOrEmpty, while LinkedItemID above uses a null test.
            if (this.LinkedItemSKU.IsNullOrEmpty())
            {
                this.LinkedItemSKU = sourceEntity.LinkedItemSKU;
            }

            if (this.LinkedItemLanguage.IsNullOrEmpty())
            {
                this.LinkedItemLanguage = sourceEntity.LinkedItemLanguage;
            }

            if (this.OptionIsDefault == null)
            {
                this.OptionIsDefault = sourceEntity.OptionIsDefault;
            }

            // EANCode and MPN are strings; ItemCondition, Guarantee, Cost, Visible and Position
            // are compared with null.
            if (this.EANCode.IsNullOrEmpty())
            {
                this.EANCode = sourceEntity.EANCode;
            }

            if (this.ItemCondition == null)
            {
                this.ItemCondition = sourceEntity.ItemCondition;
            }

            if (this.Guarantee == null)
            {
                this.Guarantee = sourceEntity.Guarantee;
            }

            if (this.Cost == null)
            {
                this.Cost = sourceEntity.Cost;
            }

            if (this.Visible == null)
            {
                this.Visible = sourceEntity.Visible;
            }

            if (this.Position == null)
            {
                this.Position = sourceEntity.Position;
            }

            if (this.MPN.IsNullOrEmpty())
            {
                this.MPN = sourceEntity.MPN;
            }

            // Strikethrough slots are merged like the price slots: only when both exist and this
            // Value is null, and then with VATIncluded copied along with Value.
            if (this.StrikethroughPrice != null && sourceEntity.StrikethroughPrice != null)
            {
                if (this.StrikethroughPrice.Value == null)
                {
                    this.StrikethroughPrice.Value = sourceEntity.StrikethroughPrice.Value;
                    this.StrikethroughPrice.VATIncluded = sourceEntity.StrikethroughPrice.VATIncluded;
                }
            }

            if (this.StrikethroughPrice1 != null && sourceEntity.StrikethroughPrice1 != null)
            {
                if (this.StrikethroughPrice1.Value == null)
                {
                    this.StrikethroughPrice1.Value = sourceEntity.StrikethroughPrice1.Value;
                    this.StrikethroughPrice1.VATIncluded = sourceEntity.StrikethroughPrice1.VATIncluded;
                }
            }

            if (this.StrikethroughPrice2 != null && sourceEntity.StrikethroughPrice2 != null)
            {
                if (this.StrikethroughPrice2.Value == null)
                {
                    this.StrikethroughPrice2.Value = sourceEntity.StrikethroughPrice2.Value;
                    this.StrikethroughPrice2.VATIncluded = sourceEntity.StrikethroughPrice2.VATIncluded;
                }
            }

            if (this.StrikethroughPrice3 != null && sourceEntity.StrikethroughPrice3 != null)
            {
                if (this.StrikethroughPrice3.Value == null)
                {
                    this.StrikethroughPrice3.Value = sourceEntity.StrikethroughPrice3.Value;
                    this.StrikethroughPrice3.VATIncluded = sourceEntity.StrikethroughPrice3.VATIncluded;
                }
            }

            if (this.StrikethroughPrice4 != null && sourceEntity.StrikethroughPrice4 != null)
            {
                if (this.StrikethroughPrice4.Value == null)
                {
                    this.StrikethroughPrice4.Value = sourceEntity.StrikethroughPrice4.Value;
                    this.StrikethroughPrice4.VATIncluded = sourceEntity.StrikethroughPrice4.VATIncluded;
                }
            }

            if (this.StrikethroughPrice5 != null && sourceEntity.StrikethroughPrice5 != null)
            {
                if (this.StrikethroughPrice5.Value == null)
                {
                    this.StrikethroughPrice5.Value = sourceEntity.StrikethroughPrice5.Value;
                    this.StrikethroughPrice5.VATIncluded = sourceEntity.StrikethroughPrice5.VATIncluded;
                }
            }

            if (this.StrikethroughPrice6 != null && sourceEntity.StrikethroughPrice6 != null)
            {
                if (this.StrikethroughPrice6.Value == null)
                {
                    this.StrikethroughPrice6.Value = sourceEntity.StrikethroughPrice6.Value;
                    this.StrikethroughPrice6.VATIncluded = sourceEntity.StrikethroughPrice6.VATIncluded;
                }
            }

            if (this.StrikethroughPrice7 != null && sourceEntity.StrikethroughPrice7 != null)
            {
                if (this.StrikethroughPrice7.Value == null)
                {
                    this.StrikethroughPrice7.Value = sourceEntity.StrikethroughPrice7.Value;
                    this.StrikethroughPrice7.VATIncluded = sourceEntity.StrikethroughPrice7.VATIncluded;
                }
            }

            if (this.StrikethroughPrice8 != null && sourceEntity.StrikethroughPrice8 != null)
            {
                if (this.StrikethroughPrice8.Value == null)
                {
                    this.StrikethroughPrice8.Value = sourceEntity.StrikethroughPrice8.Value;
                    this.StrikethroughPrice8.VATIncluded = sourceEntity.StrikethroughPrice8.VATIncluded;
                }
            }

            if (this.StrikethroughPrice9 != null && sourceEntity.StrikethroughPrice9 != null)
            {
                if (this.StrikethroughPrice9.Value == null)
                {
                    this.StrikethroughPrice9.Value = sourceEntity.StrikethroughPrice9.Value;
                    this.StrikethroughPrice9.VATIncluded = sourceEntity.StrikethroughPrice9.VATIncluded;
                }
            }

            // With resetTaxClass, Name and OxId are set to null and the else branch is skipped, so
            // no name comes from the source. Without it, an empty Name is filled, and only when
            // both tax classes exist.
            if (resetTaxClass && this.TaxClass != null)
            {
                    this.TaxClass.Name = null;
                    this.TaxClass.OxId = null;
            }
            else if (this.TaxClass != null && sourceEntity.TaxClass != null && this.TaxClass.Name.IsNullOrEmpty())
            {
                this.TaxClass.Name = sourceEntity.TaxClass.Name;
            }

            // The remaining text fields and dates are filled one by one under the same
            // keep-what-is-set rule.
            if (this.CanonicalURLCustomizedContent.IsNullOrEmpty())
            {
                this.CanonicalURLCustomizedContent = sourceEntity.CanonicalURLCustomizedContent;
            }

            if (this.TaxCountryISOCode.IsNullOrEmpty())
            {
                this.TaxCountryISOCode = sourceEntity.TaxCountryISOCode;
            }

            if (this.FamilyName.IsNullOrEmpty())
            {
                this.FamilyName = sourceEntity.FamilyName;
            }

            if (this.UrlExternalLink.IsNullOrEmpty())
            {
                this.UrlExternalLink = sourceEntity.UrlExternalLink;
            }

            if (this.Comment.IsNullOrEmpty())
            {
                this.Comment = sourceEntity.Comment;
            }

            if (this.DateOfAvailability == null)
            {
                this.DateOfAvailability = sourceEntity.DateOfAvailability;
            }

            if (this.HighlightType == null)
            {
                this.HighlightType = sourceEntity.HighlightType;
            }

            if (this.State == null)
            {
                this.State = sourceEntity.State;
            }
            if (this.Comment == null)
            {
                this.Comment = sourceEntity.Comment;
            }

            // Final image pass over every source index. An existing entry takes the source's
            // ImgFileName when STRUtils.IsNull reports its own as null. Source entries past this
            // list's length are appended while the index is below 10. Appended entries are the
            // source's own objects cast to ImagesListIdEntity, not copies, so both entities then
            // hold them, and an entry of another class throws InvalidCastException. With
            // resetAdditionnalImage set and 12 source entries, indices 0 to 9 are appended and 10
            // and 11 are dropped.
            if(this.imagesList != null && sourceEntity.ImagesList != null)
            {
                for(int i = 0; i < sourceEntity.ImagesList.Length; i++)
                {
                    if(i < this.imagesList.Count)
                    {
                        if(STRUtils.IsNull(this.imagesList[i].ImgFileName))
                        {
                            this.imagesList[i].ImgFileName = sourceEntity.ImagesList[i].ImgFileName;
                        }
                    }
                    else if (i < 10)
                    {
                        this.imagesList.Add((ImagesListIdEntity)sourceEntity.ImagesList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a shallow copy made by MemberwiseClone, then gives the copy its own image and
        /// tax-amount lists, so adding or removing entries on one entity leaves the other's count
        /// unchanged. The entries in those lists, and the price, category, discount rule, brand and
        /// tax class objects, are the same instances in both. Editing Price.Value or an image's
        /// file name on the copy therefore also shows on the original, and disposing one entity's
        /// lists disposes entries the other still holds.
        /// </summary>
        public object Clone()
        {
            ProductBaseEntity res = new ProductBaseEntity();
            res = (ProductBaseEntity)this.MemberwiseClone();
            res.imagesList = this.imagesList != null ? new List<ImagesListIdEntity>(this.imagesList) : null;
            res.taxAmountList = this.taxAmountList != null ? new List<TaxAmountEntity>(this.taxAmountList) : null;
            
            return res;
        }

        /// <summary>
        /// Appends a new tax amount built from oxID and value. No duplicate check is made, so
        /// adding the same oxID twice gives two entries.
        /// </summary>
        public void AddToTaxAmountList(int oxID, double value)
        {
            this.taxAmountList.Add(new TaxAmountEntity(oxID, value));
        }

        /// <summary>
        /// Removes the first entry equal to taxAmount through List.Remove, without disposing it,
        /// and does nothing when there is no match. An object whose class is not TaxAmountEntity
        /// throws InvalidCastException at the cast, while null passes it.
        /// </summary>
        public void RemoveFromTaxAmountList(Contractv::ITaxAmountEntity taxAmount)
        {
            this.taxAmountList.Remove((TaxAmountEntity)taxAmount);
        }

        /// <summary>
        /// Disposes and removes every tax amount but keeps the list object, so later adds still
        /// work; ExpliciteDispose, by contrast, sets the field to null.
        /// </summary>
        public void RemoveAllFromTaxAmountList()
        {
            this.taxAmountList.DisposeAll();
            this.taxAmountList.Clear();
        }

        /// <summary>
        /// Adds one entry, leaving any omitted name null. There is no limit of ten here, unlike
        /// Merge's append path.
        /// </summary>
        public void AddToImagesListId(string ImgFileName = null, string ThumbnailImgFileName = null, string ZoomImgFileName = null)
        {
            this.imagesList.Add(new ImagesListIdEntity(ImgFileName, ThumbnailImgFileName, ZoomImgFileName));
        }

        /// <summary>
        /// Disposes and removes all image entries while keeping the list object. Merge calls it
        /// when resetAdditionnalImage is true.
        /// </summary>
        public void RemoveAllFromImageListId()
        {
            this.imagesList.DisposeAll();
            this.imagesList.Clear();
        }

        /// <summary>
        /// Counts every entry, including ones with no file names; CountImages counts only entries
        /// that carry a name.
        /// </summary>
        public int ImageListIdCount()
        {
            return this.imagesList.Count;
        }

        /// <summary>
        /// Removes the entry at index i without disposing it, so the caller becomes responsible for
        /// that object. An i outside 0 to Count minus 1 throws ArgumentOutOfRangeException. Later
        /// entries shift down by one, which changes how Merge pairs them with the source by index.
        /// </summary>
        public void RemoveImagesListIdAt(int i)
        {
            this.imagesList.RemoveAt(i);
        }
	}
}
