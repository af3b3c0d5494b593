/*
 * Holds one product record and decides whether an incoming copy of it carries changes, extending
 * ProductV2Entity with stock quantities, ten price and ten strikethrough price slots, ten numbered
 * zoom, detail and thumbnail image names, related-item strings, external codes and many plain
 * values. IsDifferent is called on the stored entity with the incoming one and returns true at the
 * first field where the incoming value is set and differs from the stored one. Along the way it
 * raises NeedToUpdate flags and ImageListIsUpToDate on the incoming entity, and callers read these
 * afterwards through the get-only properties. SetPrice and the PriceN and StrikethroughPriceN
 * properties share two fixed arrays of _Price values. Merge runs the base merge first and then
 * fills two local fields only where they are empty.
 */
using System;
using System.Linq;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;
using Ox.CRUDServices;
using System.ComponentModel;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.Contracts;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;


namespace Ox.WinApplicationServices.WinEntity
{
    /// <summary>
    /// Serializable and XmlRoot make XmlSerializer write the entity under a Product element. Only
    /// public read/write properties without XmlIgnore take part, together with whatever the base
    /// class exposes, which in this class leaves DetailImgFileName, DetailImgFileName2,
    /// DescriptionWebBlock, LongDescriptionWebBlock, RemoteURL and Type. XmlSerializer also
    /// requires the public parameterless constructor declared below.
    /// </summary>
    [Serializable]
    [XmlRoot("Product")]
    [ServiceValidator(typeof(Ox.CommonApplicationServices.ProductV2Validator))]
    [ProviderMemberNameEntity(typeof(Ox.CommonApplicationServices.ResourceMemberNameEntity))]
    public class DataPlugProductEntity : ProductV2Entity, IDataPlugProductEntity
    {
        #region private attributes
        // Private field for Quantity    
        private double? qtyInStock;
        // Private field to append Quantity    
        private double? qtyInStockToAppend;
        // Private field for minimum Quantity    
        private double? qtyReorder;
        // Private field to append minimum Quantity    
        private double? qtyReorderToAppend;

        // Private field to store supplier ID    
        private string externalItemID;
        // Private field to store Sage category Code    
        private string externalCategoryID;
        // Private field to store Sage category Code    
        private string externalCategoryID1;
        // Private field to store Sage category Code    
        private string externalCategoryID2;
        // Private field to store Sage category Code    
        private string externalCategoryID3;
        // Private field to store Sage category Code    
        private string externalCategoryID4;
        // Private field to store Sage category Code    
        private string externalCategoryID5;
        // Private field to store Sage category Code    
        private string externalCategoryID6;
        // Private field to store Sage category Code
        private string externalCategoryID7;
        // Private field to store Sage category Code    
        private string externalCategoryID8;
        // Private field to store Sage category Code    
        private string externalCategoryID9;

        // Private field for the id of the entity
        private int id;
        /// <summary>
        /// The two SageNoGamme values are nullable, so null means no value was given. In this class
        /// they are only stored and returned by their properties. IsDifferent and Merge do not read
        /// them.
        /// </summary>
        private int? sageNoGamme1;
        private int? sageNoGamme2;

        // Private field to store product image filename    
        private string zoomImgFileName;
        // Private field to store product image2 filename    
        private string zoomImgFileName2;
        // Private field to store product image3 filename    
        private string zoomImgFileName3;
        // Private field to store product image4 filename    
        private string zoomImgFileName4;
        // Private field to store product image5 filename    
        private string zoomImgFileName5;
        // Private field to store product image6 filename    
        private string zoomImgFileName6;
        // Private field to store product image7 filename    
        private string zoomImgFileName7;
        // Private field to store product image8 filename    
        private string zoomImgFileName8;
        // Private field to store product image9 filename    
        private string zoomImgFileName9;
        // Private field to store product image10 filename    
        private string zoomImgFileName10;

        // Private field to store product image filename    
        private string detailImgFileName;
        // Private field to store product image2 filename    
        private string detailImgFileName2;
        // Private field to store product image3 filename    
        private string detailImgFileName3;
        // Private field to store product image4 filename    
        private string detailImgFileName4;
        // Private field to store product image5 filename    
        private string detailImgFileName5;
        // Private field to store product image6 filename    
        private string detailImgFileName6;
        // Private field to store product image7 filename    
        private string detailImgFileName7;
        // Private field to store product image8 filename    
        private string detailImgFileName8;
        // Private field to store product image9 filename    
        private string detailImgFileName9;
        // Private field to store product image10 filename    
        private string detailImgFileName10;

        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName2;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName3;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName4;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName5;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName6;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName7;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName8;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName9;
        // Private field to store product thumbnail filename    
        private string thumbnailImgFileName10;

        // Private field to store the related Items column
        private string relatedItems;
        // Private field to store related item of
        private string relatedItemOf;
        // Private field for higher end items
        private string higherEndItems;
        // Private field for lower end items
        private string lowerEndItems;

        // Private field to store description web block
        private string descriptionWebBlock;
        // Private field for longue description web block
        private string longDescriptionWebBlock;

        // Private field for the account number
        private string accountNumber;

        // Private field for the productAtributeText
        private ProductAttributeTextEntity textAttribute;

        /// <summary>
        /// Backs the Type property, which has no XmlIgnore and is therefore written by
        /// XmlSerializer. IsDifferent does not compare it, so a change of Type alone never makes a
        /// product count as different.
        /// </summary>
        private bool type;

        /// <summary>
        /// Set and read through UpdateImageGallery by callers. Nothing in this class reads it, so
        /// it does not change how IsDifferent compares images.
        /// </summary>
        private bool updateImageGallery;

        /// <summary>
        /// The AppID and UpdatedByAppID strings are carried for callers only. They are excluded
        /// from XML and are not compared in IsDifferent.
        /// </summary>
        private string appID;
        private string updatedByAppID;

        /// <summary>
        /// Compared in IsDifferent with its own rule for the "#null#" marker. A qualifying change
        /// raises facetsNeedToUpdate on the incoming entity rather than returning at once.
        /// </summary>
        private string facets;

        /// <summary>
        /// Written to XML through RemoteURL, which has no XmlIgnore. In IsDifferent a non-empty
        /// incoming value that differs raises remoteURLNeedToUpdate on the incoming entity.
        /// </summary>
        private string remoteURL;

        // Sage Prices
        private int? sagePrice1;

        /// <summary>
        /// The SagePriceN integers are separate from the _prices array behind PriceNVATIncluded and
        /// PriceNVATExcluded. Setting one never changes the other, and IsDifferent compares only
        /// the array-backed prices.
        /// </summary>
        private int? sagePrice2;

        private int? sagePrice3;

        private int? sagePrice4;

        private int? sagePrice5;

        private int? sagePrice6;

        private int? sagePrice7;

        private int? sagePrice8;

        private int? sagePrice9;

        private int? sagePrice10;

        // Sage StrikethroughPrices
        private int? sageStrikethroughPrice1;

        /// <summary>
        /// Like the SagePriceN fields, the SageStrikethroughPriceN integers are independent of
        /// _strikethroughPrices and are not compared in IsDifferent. Null means unset.
        /// </summary>
        private int? sageStrikethroughPrice2;

        private int? sageStrikethroughPrice3;

        private int? sageStrikethroughPrice4;

        private int? sageStrikethroughPrice5;

        private int? sageStrikethroughPrice6;

        private int? sageStrikethroughPrice7;

        private int? sageStrikethroughPrice8;

        private int? sageStrikethroughPrice9;

        private int? sageStrikethroughPrice10;

        // Sage Taxe
        private double sageEcoTaxVATIncluded;
        /// <summary>
        /// The eco-tax values are plain doubles, not nullable, so an unset value reads as 0.0 and
        /// cannot be told apart from a real zero. IsDifferent compares the base EcotaxTI instead of
        /// these.
        /// </summary>
        private double sageEcoTaxVATExcluded;

        /// <summary>
        /// Defaults to false. It is only stored and returned by SageEcotaxIncluded and plays no
        /// part in comparison or merge here.
        /// </summary>
        private bool sageEcotaxIncluded;

        /// <summary>
        /// The two DataPlugImport image names are kept apart from the numbered image slots.
        /// InitImages does not clear them and IsDifferent does not compare them.
        /// </summary>
        private string dataPlugImportBigImage;
        private string dataPlugImportSmallImage;

        /// <summary>
        /// Compared in IsDifferent. A non-empty incoming value that differs raises
        /// bundlesNeedToUpdate on the incoming entity.
        /// </summary>
        private string bundle;

        /// <summary>
        /// The option codes, pack id and price-VAT flag below are carried for callers. None of them
        /// is compared in IsDifferent or touched by Merge.
        /// </summary>
        private string sageMuranoOption1Code;
        private string sageMuranoOption2Code;
        private short? sageMuranoPackID;
        private bool sageMuranoPriceVATIncluded;

        /// <summary>
        /// Nullable bool, so it has three states: unset (null), true and false. Callers must handle
        /// null separately from false.
        /// </summary>
        private bool? unmanagedStock;
        private bool sagePublishProduct;

        /// <summary>
        /// Carried for callers only. Tax comparison in IsDifferent uses TaxClass.Name, TaxRate,
        /// TaxCountryISOCode and AmountTaxList instead.
        /// </summary>
        private string taxCategoryName;

        // Private field for Inactive
        private bool inactive;
        /// <summary>
        /// Compared in IsDifferent when the incoming value is non-empty. Merge copies the source
        /// value here only when this side is empty according to STRUtils.IsNullOrEmpty.
        /// </summary>
        private string amountTaxList;

        /// <summary>
        /// Written only by IsDifferent, and only on the entity passed as sourceEntity. It is set to
        /// true at the start of every call and cleared when an image slot differs, so it reflects
        /// the latest comparison. An entity that was never compared reads false from the field
        /// default.
        /// </summary>
        private bool imageListIsUpToDate = false;

        /// <summary>
        /// These flags start false and are raised only by IsDifferent, always on the entity passed
        /// as sourceEntity and never on the one the method is called on. Nothing in this class sets
        /// them back to false, so an entity compared twice keeps every flag raised by an earlier
        /// call.
        /// </summary>
        private bool facetsNeedToUpdate = false;
        private bool relatedItemsNeedToUpdate = false;
        private bool relatedItemOfNeedToUpdate = false;
        private bool lowerEndItemsNeedToUpdate = false;
        private bool higherEndItemsNeedToUpdate = false;
        private bool remoteURLNeedToUpdate = false;
        private bool bundlesNeedToUpdate = false;
        private bool textAttributeNeedToUpdate = false;
        /// <summary>
        /// When true on the incoming entity, IsDifferent skips the ItemSKU comparison, so a
        /// generated code never makes the product differ.
        /// </summary>
        private bool autoGeneratedProductCode = false;
        #endregion //private attributes

        #region Constructors
        /// <summary>
        /// Constructor without initialization
        /// </summary>
        public DataPlugProductEntity()
        {
            // Each new entity gets its own attribute text object, so IsDifferent and Merge can
            // read TextAttribute.Text directly. The object can still become null if a caller
            // assigns null through either TextAttribute setter.
            textAttribute = new ProductAttributeTextEntity();
            // The text is tagged as product text before any caller sees the object.
            textAttribute.Type = AttributeTextType.Product;
        }

        #endregion // Constructors

        #region properties

        /// <summary>
        /// Read-only view of the flag that IsDifferent raises on the incoming entity when its
        /// RelatedItems is non-empty and differs from the stored value. The flag is read after the
        /// comparison to decide follow-up work for related items.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool RelatedItemsNeedToUpdate
        {
            get { return this.relatedItemsNeedToUpdate; }
        }

        /// <summary>
        /// Raised by IsDifferent on the incoming entity when RelatedItemOf is non-empty and
        /// differs. Like the other NeedToUpdate flags it has no setter, so only the comparison can
        /// change it.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool RelatedItemOfNeedToUpdate
        {
            get { return this.relatedItemOfNeedToUpdate; }
        }

        /// <summary>
        /// Raised on the incoming entity when LowerEndItems is non-empty and differs from the
        /// stored value.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool LowerEndItemsNeedToUpdate
        {
            get { return this.lowerEndItemsNeedToUpdate; }
        }

        /// <summary>
        /// Raised on the incoming entity when HigherEndItems is non-empty and differs from the
        /// stored value.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool HigherEndItemsNeedToUpdate
        {
            get { return this.higherEndItemsNeedToUpdate; }
        }

        /// <summary>
        /// Raised on the incoming entity when RemoteURL is non-empty and differs from the stored
        /// value.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool RemoteURLNeedToUpdate
        {
            get { return this.remoteURLNeedToUpdate; }
        }

        /// <summary>
        /// Raised on the incoming entity when Bundle is non-empty and differs from the stored
        /// value.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool BundlesNeedToUpdate
        {
            get { return this.bundlesNeedToUpdate; }
        }

        /// <summary>
        /// Raised on the incoming entity when TextAttribute.Text is non-empty and differs from the
        /// stored text.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool TextAttributeNeedToUpdate
        {
            get { return this.textAttributeNeedToUpdate; }
        }

        /// <summary>
        /// Raised only when Facets differs and is non-empty, and, if it carries the "#null#"
        /// marker, only when DataApplicationHelper.CanResetBackOfficeData returns true.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool FacetsNeedToUpdate
        {
            get { return this.facetsNeedToUpdate; }
        }

        /// <summary>
        /// Meaningful only after IsDifferent has run with this entity as sourceEntity. It is true
        /// when no image slot differed or when either image list was empty, and false when a slot
        /// differed.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool ImageListIsUpToDate
        {
            get { return this.imageListIsUpToDate; }
        }
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string AmountTaxList
        {
            get { return this.amountTaxList; }
            set { this.amountTaxList = value; }
        }
        /// <summary>
        /// Carried for callers. IsDifferent does not compare it, so toggling Inactive alone does
        /// not make a product differ.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public Boolean Inactive
        {
            get { return this.inactive; }
            set { this.inactive = value; }
        }
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string TaxCategoryName
        {
            get { return this.taxCategoryName; }
            set { this.taxCategoryName = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public string SageMuranoOption1Code
        {
            get { return this.sageMuranoOption1Code; }
            set { this.sageMuranoOption1Code = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public string SageMuranoOption2Code
        {
            get { return this.sageMuranoOption2Code; }
            set { this.sageMuranoOption2Code = value; }
        }
        /// <summary>
        /// AppID and UpdatedByAppID are plain pass-through properties with no checks. Any string,
        /// including null, is stored as given.
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public string AppID
        {
            get { return this.appID; }
            set { this.appID = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public string UpdatedByAppID
        {
            get { return this.updatedByAppID; }
            set { this.updatedByAppID = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public Boolean UpdateImageGallery
        {
            get { return this.updateImageGallery; }
            set { this.updateImageGallery = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public string AccountNumber
        {
            get { return this.accountNumber; }
            set { this.accountNumber = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageNoGamme2
        {
            get { return sageNoGamme2; }
            set { this.sageNoGamme2 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageNoGamme1
        {
            get { return sageNoGamme1; }
            set { this.sageNoGamme1 = value; }
        }
        /// <summary>
        /// SagePrice1 to SagePrice10 are plain nullable integers with no link to the PriceN
        /// properties. Keeping the two sets in step is up to callers.
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice1
        {
            get { return sagePrice1; }
            set { this.sagePrice1 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice2
        {
            get { return sagePrice2; }
            set { this.sagePrice2 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice3
        {
            get { return sagePrice3; }
            set { this.sagePrice3 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice4
        {
            get { return sagePrice4; }
            set { this.sagePrice4 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice5
        {
            get { return sagePrice5; }
            set { this.sagePrice5 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice6
        {
            get { return sagePrice6; }
            set { this.sagePrice6 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice7
        {
            get { return sagePrice7; }
            set { this.sagePrice7 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice8
        {
            get { return sagePrice8; }
            set { this.sagePrice8 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice9
        {
            get { return sagePrice9; }
            set { this.sagePrice9 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SagePrice10
        {
            get { return sagePrice10; }
            set { this.sagePrice10 = value; }
        }
        /// <summary>
        /// SageStrikethroughPrice1 to SageStrikethroughPrice10 mirror the SagePriceN pattern and
        /// are likewise separate from the StrikethroughPriceN values.
        /// </summary>
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice1
        {
            get { return sageStrikethroughPrice1; }
            set { this.sageStrikethroughPrice1 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice2
        {
            get { return sageStrikethroughPrice2; }
            set { this.sageStrikethroughPrice2 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice3
        {
            get { return sageStrikethroughPrice3; }
            set { this.sageStrikethroughPrice3 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice4
        {
            get { return sageStrikethroughPrice4; }
            set { this.sageStrikethroughPrice4 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice5
        {
            get { return sageStrikethroughPrice5; }
            set { this.sageStrikethroughPrice5 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice6
        {
            get { return sageStrikethroughPrice6; }
            set { this.sageStrikethroughPrice6 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice7
        {
            get { return sageStrikethroughPrice7; }
            set { this.sageStrikethroughPrice7 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice8
        {
            get { return sageStrikethroughPrice8; }
            set { this.sageStrikethroughPrice8 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice9
        {
            get { return sageStrikethroughPrice9; }
            set { this.sageStrikethroughPrice9 = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public int? SageStrikethroughPrice10
        {
            get { return sageStrikethroughPrice10; }
            set { this.sageStrikethroughPrice10 = value; }
        }

        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public double SageEcoTaxVATIncluded
        {
            get { return sageEcoTaxVATIncluded; }
            set { this.sageEcoTaxVATIncluded = value; }
        }
        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public double SageEcoTaxVATExcluded
        {
            get { return sageEcoTaxVATExcluded; }
            set { this.sageEcoTaxVATExcluded = value; }
        }

        [IgnoreServicePropertyInfosAttribute]
        [XmlIgnore]
        public bool SageEcotaxIncluded
        {
            get { return sageEcotaxIncluded; }
            set { this.sageEcotaxIncluded = value; }
        }
        /// <summary>
        /// Pass-through image names excluded from XML. They are not part of the numbered slots that
        /// InitImages clears.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string DataPlugImportBigImage
        {
            get { return this.dataPlugImportBigImage; }
            set { this.dataPlugImportBigImage = value; }
        }
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string DataPlugImportSmallImage
        {
            get { return this.dataPlugImportSmallImage; }
            set { this.dataPlugImportSmallImage = value; }
        }

        #region BackOfficeProductEntity
        // Gets or sets the Id of the entity    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public int Id { get { return this.id; } set { this.id = value; } }

        /// <summary>    
        /// Gets or sets the item supplier id.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalItemID { get { return this.externalItemID; } set { this.externalItemID = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID { get { return this.externalCategoryID; } set { this.externalCategoryID = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID1 { get { return this.externalCategoryID1; } set { this.externalCategoryID1 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID2 { get { return this.externalCategoryID2; } set { this.externalCategoryID2 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID3 { get { return this.externalCategoryID3; } set { this.externalCategoryID3 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID4 { get { return this.externalCategoryID4; } set { this.externalCategoryID4 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID5 { get { return this.externalCategoryID5; } set { this.externalCategoryID5 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID6 { get { return this.externalCategoryID6; } set { this.externalCategoryID6 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID7 { get { return this.externalCategoryID7; } set { this.externalCategoryID7 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID8 { get { return this.externalCategoryID8; } set { this.externalCategoryID8 = value; } }

        /// <summary>    
        /// Gets or sets the Sage Code catégorie.    
        /// </summary>    
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public string ExternalCategoryID9 { get { return this.externalCategoryID9; } set { this.externalCategoryID9 = value; } }
        #endregion

        // Gets or sets the Quantity
        [ServicePropertyInfos(Order = 15)]
        [XmlIgnore]
        public Double? QtyInStock { get { return this.qtyInStock; } set { this.qtyInStock = value; } }    

        // Gets or sets the Quantity to append
        [ServicePropertyInfos(Order = 16)]
        [XmlIgnore]
        public double? QtyInStockToAppend { get { return this.qtyInStockToAppend; } set { this.qtyInStockToAppend = value; } }

        // Gets or sets the Minimum Quantity
        [ServicePropertyInfos(Order = 17)]
        [XmlIgnore]
        public Double? QtyReorder { get { return this.qtyReorder; } set { this.qtyReorder = value; } }

        // Gets or sets the Minimum Quantity to append
        [ServicePropertyInfos(Order = 18)]
        [XmlIgnore]
        public Double? QtyReorderToAppend { get { return this.qtyReorderToAppend; } set { this.qtyReorderToAppend = value; } }

        /// <summary>
        /// Price slot 1 maps to _prices[0]. The getter and setter index the array directly, so the
        /// struct element is read and written in place rather than through a copy. Both values
        /// start as null because the array holds default _Price values.
        /// </summary>
        [ServicePropertyInfos(Order = 4)]
        [XmlIgnore]
        public double? Price1VATExcluded { get { return this._prices[0].PriceVatExcluded; } set { this._prices[0].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 5)]
        [XmlIgnore]
        public double? Price1VATIncluded { get { return this._prices[0].PriceVatIncluded; } set { this._prices[0].PriceVatIncluded = value; } }

        /// <summary>
        /// Slots 2 to 10 follow the same pattern with array index N-1. Their Order values run in
        /// pairs from 37 to 54, while slot 1 uses 4 and 5.
        /// </summary>
        [ServicePropertyInfos(Order = 37)]
        [XmlIgnore]
        public double? Price2VATExcluded { get { return this._prices[1].PriceVatExcluded; } set { this._prices[1].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 38)]
        [XmlIgnore]
        public double? Price2VATIncluded { get { return this._prices[1].PriceVatIncluded; } set { this._prices[1].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 39)]
        [XmlIgnore]
        public double? Price3VATExcluded { get { return this._prices[2].PriceVatExcluded; } set { this._prices[2].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 40)]
        [XmlIgnore]
        public double? Price3VATIncluded { get { return this._prices[2].PriceVatIncluded; } set { this._prices[2].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 41)]
        [XmlIgnore]
        public double? Price4VATExcluded { get { return this._prices[3].PriceVatExcluded; } set { this._prices[3].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 42)]
        [XmlIgnore]
        public double? Price4VATIncluded { get { return this._prices[3].PriceVatIncluded; } set { this._prices[3].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 43)]
        [XmlIgnore]
        public double? Price5VATExcluded { get { return this._prices[4].PriceVatExcluded; } set { this._prices[4].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 44)]
        [XmlIgnore]
        public double? Price5VATIncluded { get { return this._prices[4].PriceVatIncluded; } set { this._prices[4].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 45)]
        [XmlIgnore]
        public double? Price6VATExcluded { get { return this._prices[5].PriceVatExcluded; } set { this._prices[5].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 46)]
        [XmlIgnore]
        public double? Price6VATIncluded { get { return this._prices[5].PriceVatIncluded; } set { this._prices[5].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 47)]
        [XmlIgnore]
        public double? Price7VATExcluded { get { return this._prices[6].PriceVatExcluded; } set { this._prices[6].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 48)]
        [XmlIgnore]
        public double? Price7VATIncluded { get { return this._prices[6].PriceVatIncluded; } set { this._prices[6].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 49)]
        [XmlIgnore]
        public double? Price8VATExcluded { get { return this._prices[7].PriceVatExcluded; } set { this._prices[7].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 50)]
        [XmlIgnore]
        public double? Price8VATIncluded { get { return this._prices[7].PriceVatIncluded; } set { this._prices[7].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 51)]
        [XmlIgnore]
        public double? Price9VATExcluded { get { return this._prices[8].PriceVatExcluded; } set { this._prices[8].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 52)]
        [XmlIgnore]
        public double? Price9VATIncluded { get { return this._prices[8].PriceVatIncluded; } set { this._prices[8].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 53)]
        [XmlIgnore]
        public double? Price10VATExcluded { get { return this._prices[9].PriceVatExcluded; } set { this._prices[9].PriceVatExcluded = value; } }

        /// <summary>
        /// Slot 10 uses index 9, the last element of the ten-element array.
        /// </summary>
        [ServicePropertyInfos(Order = 54)]
        [XmlIgnore]
        public double? Price10VATIncluded { get { return this._prices[9].PriceVatIncluded; } set { this._prices[9].PriceVatIncluded = value; } }

        // For compatibility with backoffice
        [ServicePropertyInfos(Order = 55)]
        [XmlIgnore]
        public int? ValnetiaID { get { return this.OxId; } set { this.OxId = value; } }

        /// <summary>
        /// InitImages clears this together with every other numbered zoom, detail and thumbnail
        /// slot. IsDifferent also compares it directly against the incoming value after the
        /// ImagesList pass.
        /// </summary>
        [ServicePropertyInfos(Order = 11)]
        [XmlIgnore]
        public string ZoomImgFileName { get { return this.zoomImgFileName; } set { this.zoomImgFileName = value; } }

        /// <summary>
        /// The setter returns early when the value is unchanged. Because it does nothing else,
        /// assigning the same string leaves the entity exactly as before. Zoom slots 2 to 10 and
        /// the detail and thumbnail slots use the same pattern.
        /// </summary>
        [ServicePropertyInfosAttribute(Order = 77)]
        [XmlIgnore]
        public string ZoomImgFileName2
        {
            get { return this.zoomImgFileName2; }
            set
            {
                if (this.zoomImgFileName2 == value)
                    return;
                this.zoomImgFileName2 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 78)]
        [XmlIgnore]
        public string ZoomImgFileName3
        {
            get { return this.zoomImgFileName3; }
            set
            {
                if (this.zoomImgFileName3 == value)
                    return;
                this.zoomImgFileName3 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 79)]
        [XmlIgnore]
        public string ZoomImgFileName4
        {
            get { return this.zoomImgFileName4; }
            set
            {
                if (this.zoomImgFileName4 == value)
                    return;
                this.zoomImgFileName4 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 80)]
        [XmlIgnore]
        public string ZoomImgFileName5
        {
            get { return this.zoomImgFileName5; }
            set
            {
                if (this.zoomImgFileName5 == value)
                    return;
                this.zoomImgFileName5 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 81)]
        [XmlIgnore]
        public string ZoomImgFileName6
        {
            get { return this.zoomImgFileName6; }
            set
            {
                if (this.zoomImgFileName6 == value)
                    return;
                this.zoomImgFileName6 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 82)]
        [XmlIgnore]
        public string ZoomImgFileName7
        {
            get { return this.zoomImgFileName7; }
            set
            {
                if (this.zoomImgFileName7 == value)
                    return;
                this.zoomImgFileName7 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 83)]
        [XmlIgnore]
        public string ZoomImgFileName8
        {
            get { return this.zoomImgFileName8; }
            set
            {
                if (this.zoomImgFileName8 == value)
                    return;
                this.zoomImgFileName8 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 84)]
        [XmlIgnore]
        public string ZoomImgFileName9
        {
            get { return this.zoomImgFileName9; }
            set
            {
                if (this.zoomImgFileName9 == value)
                    return;
                this.zoomImgFileName9 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 85)]
        [XmlIgnore]
        public string ZoomImgFileName10
        {
            get { return this.zoomImgFileName10; }
            set
            {
                if (this.zoomImgFileName10 == value)
                    return;
                this.zoomImgFileName10 = value;
            }
        }

        /// <summary>
        /// Unlike most image slots, this one has no XmlIgnore, so XmlSerializer writes it.
        /// </summary>
        [ServicePropertyInfosAttribute(Order = 86)]
        public string DetailImgFileName
        {
            get { return this.detailImgFileName; }
            set
            {
                if (this.detailImgFileName == value)
                    return;
                this.detailImgFileName = value;
            }
        }

        /// <summary>
        /// Also serialized to XML. From DetailImgFileName3 onward the detail slots carry XmlIgnore.
        /// </summary>
        [ServicePropertyInfosAttribute(Order = 87)]
        public string DetailImgFileName2
        {
            get { return this.detailImgFileName2; }
            set
            {
                if (this.detailImgFileName2 == value)
                    return;
                this.detailImgFileName2 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 88)]
        [XmlIgnore]
        public string DetailImgFileName3
        {
            get { return this.detailImgFileName3; }
            set
            {
                if (this.detailImgFileName3 == value)
                    return;
                this.detailImgFileName3 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 89)]
        [XmlIgnore]
        public string DetailImgFileName4
        {
            get { return this.detailImgFileName4; }
            set
            {
                if (this.detailImgFileName4 == value)
                    return;
                this.detailImgFileName4 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 90)]
        [XmlIgnore]
        public string DetailImgFileName5
        {
            get { return this.detailImgFileName5; }
            set
            {
                if (this.detailImgFileName5 == value)
                    return;
                this.detailImgFileName5 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 91)]
        [XmlIgnore]
        public string DetailImgFileName6
        {
            get { return this.detailImgFileName6; }
            set
            {
                if (this.detailImgFileName6 == value)
                    return;
                this.detailImgFileName6 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 92)]
        [XmlIgnore]
        public string DetailImgFileName7
        {
            get { return this.detailImgFileName7; }
            set
            {
                if (this.detailImgFileName7 == value)
                    return;
                this.detailImgFileName7 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 93)]
        [XmlIgnore]
        public string DetailImgFileName8
        {
            get { return this.detailImgFileName8; }
            set
            {
                if (this.detailImgFileName8 == value)
                    return;
                this.detailImgFileName8 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 94)]
        [XmlIgnore]
        public string DetailImgFileName9
        {
            get { return this.detailImgFileName9; }
            set
            {
                if (this.detailImgFileName9 == value)
                    return;
                this.detailImgFileName9 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 95)]
        [XmlIgnore]
        public string DetailImgFileName10
        {
            get { return this.detailImgFileName10; }
            set
            {
                if (this.detailImgFileName10 == value)
                    return;
                this.detailImgFileName10 = value;
            }
        }

        /// <summary>
        /// Thumbnail slots 1 to 10 are excluded from XML and cleared by InitImages. IsDifferent
        /// compares thumbnails only through ImagesList, not through these properties.
        /// </summary>
        [ServicePropertyInfosAttribute(Order = 96)]
        [XmlIgnore]
        public string ThumbnailImgFileName
        {
            get { return this.thumbnailImgFileName; }
            set
            {
                if (this.thumbnailImgFileName == value)
                    return;
                this.thumbnailImgFileName = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 97)]
        [XmlIgnore]
        public string ThumbnailImgFileName2
        {
            get { return this.thumbnailImgFileName2; }
            set
            {
                if (this.thumbnailImgFileName2 == value)
                    return;
                this.thumbnailImgFileName2 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 98)]
        [XmlIgnore]
        public string ThumbnailImgFileName3
        {
            get { return this.thumbnailImgFileName3; }
            set
            {
                if (this.thumbnailImgFileName3 == value)
                    return;
                this.thumbnailImgFileName3 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 99)]
        [XmlIgnore]
        public string ThumbnailImgFileName4
        {
            get { return this.thumbnailImgFileName4; }
            set
            {
                if (this.thumbnailImgFileName4 == value)
                    return;
                this.thumbnailImgFileName4 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 100)]
        [XmlIgnore]
        public string ThumbnailImgFileName5
        {
            get { return this.thumbnailImgFileName5; }
            set
            {
                if (this.thumbnailImgFileName5 == value)
                    return;
                this.thumbnailImgFileName5 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 101)]
        [XmlIgnore]
        public string ThumbnailImgFileName6
        {
            get { return this.thumbnailImgFileName6; }
            set
            {
                if (this.thumbnailImgFileName6 == value)
                    return;
                this.thumbnailImgFileName6 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 102)]
        [XmlIgnore]
        public string ThumbnailImgFileName7
        {
            get { return this.thumbnailImgFileName7; }
            set
            {
                if (this.thumbnailImgFileName7 == value)
                    return;
                this.thumbnailImgFileName7 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 103)]
        [XmlIgnore]
        public string ThumbnailImgFileName8
        {
            get { return this.thumbnailImgFileName8; }
            set
            {
                if (this.thumbnailImgFileName8 == value)
                    return;
                this.thumbnailImgFileName8 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 104)]
        [XmlIgnore]
        public string ThumbnailImgFileName9
        {
            get { return this.thumbnailImgFileName9; }
            set
            {
                if (this.thumbnailImgFileName9 == value)
                    return;
                this.thumbnailImgFileName9 = value;
            }
        }

        [ServicePropertyInfosAttribute(Order = 105)]
        [XmlIgnore]
        public string ThumbnailImgFileName10
        {
            get { return this.thumbnailImgFileName10; }
            set
            {
                if (this.thumbnailImgFileName10 == value)
                    return;
                this.thumbnailImgFileName10 = value;
            }
        }

        /// <summary>
        /// IsDifferent compares RelatedItemOf as a whole string, so any textual change counts. The
        /// outcome is recorded in relatedItemOfNeedToUpdate rather than returned at once.
        /// </summary>
        [ServicePropertyInfos(Order = 106)]
        [XmlIgnore]
        public string RelatedItemOf
        {
            get { return this.relatedItemOf; }
            set
            {
                if (this.relatedItemOf == value)
                    return;
                this.relatedItemOf = value;
            }
        }

        /// <summary>
        /// Compared as a whole string in IsDifferent. A non-empty differing incoming value raises
        /// relatedItemsNeedToUpdate.
        /// </summary>
        [ServicePropertyInfos(Order = 107)]
        [XmlIgnore]
        public string RelatedItems
        {
            get { return this.relatedItems; }
            set
            {
                if (this.relatedItems == value)
                    return;
                this.relatedItems = value;
            }
        }

        /// <summary>
        /// Compared as a whole string. A non-empty differing incoming value raises
        /// lowerEndItemsNeedToUpdate.
        /// </summary>
        [ServicePropertyInfos(Order = 108)]
        [XmlIgnore]
        public string LowerEndItems
        {
            get { return this.lowerEndItems; }
            set
            {
                if (this.lowerEndItems == value)
                    return;
                this.lowerEndItems = value;
            }
        }

        /// <summary>
        /// Compared as a whole string. A non-empty differing incoming value raises
        /// higherEndItemsNeedToUpdate.
        /// </summary>
        [ServicePropertyInfos(Order = 109)]
        [XmlIgnore]
        public string HigherEndItems
        {
            get { return this.higherEndItems; }
            set
            {
                if (this.higherEndItems == value)
                    return;
                this.higherEndItems = value;
            }
        }

        /// <summary>
        /// No XmlIgnore, so the value is serialized. IsDifferent returns true when the incoming
        /// value is non-empty and differs.
        /// </summary>
        [ServicePropertyInfos(Order = 110)]
        public string DescriptionWebBlock
        {
            get { return this.descriptionWebBlock; }
            set
            {
                this.descriptionWebBlock = value;
            }
        }

        /// <summary>
        /// Serialized like DescriptionWebBlock and compared under the same non-empty incoming rule.
        /// </summary>
        [ServicePropertyInfos(Order = 111)]
        public string LongDescriptionWebBlock
        {
            get { return this.longDescriptionWebBlock; }
            set
            {
                this.longDescriptionWebBlock = value;
            }
        }

        /// <summary>
        /// Strikethrough slot N maps to _strikethroughPrices[N-1]. This array is separate from the
        /// one behind PriceN, so setting a strikethrough price never touches a regular price.
        /// </summary>
        [ServicePropertyInfos(Order = 4)]
        [XmlIgnore]
        public double? StrikethroughPrice1VATExcluded { get { return this._strikethroughPrices[0].PriceVatExcluded; } set { this._strikethroughPrices[0].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 5)]
        [XmlIgnore]
        public double? StrikethroughPrice1VATIncluded { get { return this._strikethroughPrices[0].PriceVatIncluded; } set { this._strikethroughPrices[0].PriceVatIncluded = value; } }

        /// <summary>
        /// Strikethrough slots 2 to 10 use Order values 137 to 154 in pairs, with index N-1 into
        /// the strikethrough array.
        /// </summary>
        [ServicePropertyInfos(Order = 137)]
        [XmlIgnore]
        public double? StrikethroughPrice2VATExcluded { get { return this._strikethroughPrices[1].PriceVatExcluded; } set { this._strikethroughPrices[1].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 138)]
        [XmlIgnore]
        public double? StrikethroughPrice2VATIncluded { get { return this._strikethroughPrices[1].PriceVatIncluded; } set { this._strikethroughPrices[1].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 139)]
        [XmlIgnore]
        public double? StrikethroughPrice3VATExcluded { get { return this._strikethroughPrices[2].PriceVatExcluded; } set { this._strikethroughPrices[2].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 140)]
        [XmlIgnore]
        public double? StrikethroughPrice3VATIncluded { get { return this._strikethroughPrices[2].PriceVatIncluded; } set { this._strikethroughPrices[2].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 141)]
        [XmlIgnore]
        public double? StrikethroughPrice4VATExcluded { get { return this._strikethroughPrices[3].PriceVatExcluded; } set { this._strikethroughPrices[3].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 142)]
        [XmlIgnore]
        public double? StrikethroughPrice4VATIncluded { get { return this._strikethroughPrices[3].PriceVatIncluded; } set { this._strikethroughPrices[3].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 143)]
        [XmlIgnore]
        public double? StrikethroughPrice5VATExcluded { get { return this._strikethroughPrices[4].PriceVatExcluded; } set { this._strikethroughPrices[4].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 144)]
        [XmlIgnore]
        public double? StrikethroughPrice5VATIncluded { get { return this._strikethroughPrices[4].PriceVatIncluded; } set { this._strikethroughPrices[4].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 145)]
        [XmlIgnore]
        public double? StrikethroughPrice6VATExcluded { get { return this._strikethroughPrices[5].PriceVatExcluded; } set { this._strikethroughPrices[5].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 146)]
        [XmlIgnore]
        public double? StrikethroughPrice6VATIncluded { get { return this._strikethroughPrices[5].PriceVatIncluded; } set { this._strikethroughPrices[5].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 147)]
        [XmlIgnore]
        public double? StrikethroughPrice7VATExcluded { get { return this._strikethroughPrices[6].PriceVatExcluded; } set { this._strikethroughPrices[6].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 148)]
        [XmlIgnore]
        public double? StrikethroughPrice7VATIncluded { get { return this._strikethroughPrices[6].PriceVatIncluded; } set { this._strikethroughPrices[6].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 149)]
        [XmlIgnore]
        public double? StrikethroughPrice8VATExcluded { get { return this._strikethroughPrices[7].PriceVatExcluded; } set { this._strikethroughPrices[7].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 150)]
        [XmlIgnore]
        public double? StrikethroughPrice8VATIncluded { get { return this._strikethroughPrices[7].PriceVatIncluded; } set { this._strikethroughPrices[7].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 151)]
        [XmlIgnore]
        public double? StrikethroughPrice9VATExcluded { get { return this._strikethroughPrices[8].PriceVatExcluded; } set { this._strikethroughPrices[8].PriceVatExcluded = value; } }
        [ServicePropertyInfos(Order = 152)]
        [XmlIgnore]
        public double? StrikethroughPrice9VATIncluded { get { return this._strikethroughPrices[8].PriceVatIncluded; } set { this._strikethroughPrices[8].PriceVatIncluded = value; } }

        [ServicePropertyInfos(Order = 153)]
        [XmlIgnore]
        public double? StrikethroughPrice10VATExcluded { get { return this._strikethroughPrices[9].PriceVatExcluded; } set { this._strikethroughPrices[9].PriceVatExcluded = value; } }

        [ServicePropertyInfos(Order = 154)]
        [XmlIgnore]
        public double? StrikethroughPrice10VATIncluded { get { return this._strikethroughPrices[9].PriceVatIncluded; } set { this._strikethroughPrices[9].PriceVatIncluded = value; } }

        /// <summary>
        /// Plain storage. The change rule for Facets, including the "#null#" marker, lives in
        /// IsDifferent.
        /// </summary>
        [ServicePropertyInfos(Order = 155)]
        [XmlIgnore]
        public string Facets
        {
            get { return this.facets; }
            set { this.facets = value; }
        }

        /// <summary>
        /// Excluded from XML. It is read in IsDifferent only on the incoming entity to decide
        /// whether ItemSKU is compared.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool AutoGeneratedProductCode { get => autoGeneratedProductCode; set => autoGeneratedProductCode = value; }

        /// <summary>
        /// Has no XmlIgnore, so it is serialized, and it is compared in IsDifferent through
        /// remoteURLNeedToUpdate.
        /// </summary>
        [ServicePropertyInfos(Order = 156)]
        public string RemoteURL
        {
            get { return remoteURL; }
            set { remoteURL = value; }
        }

        /// <summary>
        /// The setter accepts any instance, including null. IsDifferent and Merge read .Text from
        /// it without a null check.
        /// </summary>
        [XmlIgnore]
        public ProductAttributeTextEntity TextAttribute { get { return this.textAttribute; } set { this.textAttribute = value; } }

        /// <summary>
        /// Serialized to XML because it has no XmlIgnore. It is not compared in IsDifferent.
        /// </summary>
        public bool Type { get { return type; } set { this.type = value; } }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool SageMuranoPriceVATIncluded { get => sageMuranoPriceVATIncluded; set => sageMuranoPriceVATIncluded = value; }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public short? SageMuranoPackID { get => sageMuranoPackID; set => sageMuranoPackID = value; }

        /// <summary>
        /// Passes the three-state value through unchanged.
        /// </summary>
        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool? UnmanagedStock { get => unmanagedStock; set => unmanagedStock = value; }

        [IgnoreServicePropertyInfos]
        [XmlIgnore]
        public bool SagePublishProduct { get => sagePublishProduct; set => sagePublishProduct = value; }

        /// <summary>
        /// The setter stores the value without checks. Change detection is done by IsDifferent
        /// through bundlesNeedToUpdate.
        /// </summary>
        [ServicePropertyInfos(Order = 157)]
        [XmlIgnore]
        public string Bundle
        {
            get { return bundle; }
            set
            {
                bundle = value;
            }
        }        

        #endregion // properties

        /// <summary>
        /// A value type holding one nullable price pair. Copying an element into a local and
        /// changing the local would leave the array untouched, so every accessor here indexes the
        /// array directly.
        /// </summary>
        private struct _Price
        {
            public double? PriceVatIncluded { get; set; }


            public double? PriceVatExcluded { get; set; }
        }

        /// <summary>
        /// Ten slots each, created by the field initialiser before the constructor body runs, so
        /// prices can be set straight after construction. Indices 0 to 9 match price numbers 1 to
        /// 10.
        /// </summary>
        private _Price[] _prices = new _Price[10];
        private _Price[] _strikethroughPrices = new _Price[10];

        #region methods

        /// <summary>
        /// Init all product images
        /// </summary>
        public void InitImages()
        {
            // The chained assignment evaluates from the right. BigImgFileName is set to null
            // first, and the same null is then passed to each property to its left, ending with
            // ZoomImgFileName10. All thirty numbered slots and the small and big image names
            // become null. The DataPlugImport image names are left as they are.
            this.ZoomImgFileName10 = this.ZoomImgFileName9 = this.ZoomImgFileName8 = this.ZoomImgFileName7 = this.ZoomImgFileName6 = this.ZoomImgFileName5 = this.ZoomImgFileName4 = this.ZoomImgFileName3 = this.ZoomImgFileName2 = this.ZoomImgFileName = this.DetailImgFileName10 = this.DetailImgFileName9 = this.DetailImgFileName8 = this.DetailImgFileName7 = this.DetailImgFileName6 = this.DetailImgFileName5 = this.DetailImgFileName4 = this.DetailImgFileName3 = this.DetailImgFileName2 = this.DetailImgFileName = this.ThumbnailImgFileName10 = this.ThumbnailImgFileName9 = this.ThumbnailImgFileName8 = this.ThumbnailImgFileName7 = this.ThumbnailImgFileName6 = this.ThumbnailImgFileName5 = this.ThumbnailImgFileName4 = this.ThumbnailImgFileName3 = this.ThumbnailImgFileName2 = this.ThumbnailImgFileName = this.SmallImgFileName = this.BigImgFileName = null;
        }

        /// <summary>
        /// Called on the stored entity with the incoming one as sourceEntity. The rule is
        /// one-sided: a field counts only when the incoming value is present (non-null, or
        /// non-empty for strings) and differs, so missing incoming data never overrides stored
        /// data. It raises the list flags first, then checks images, then returns true at the first
        /// other difference, so later fields are not examined once one differs.
        /// </summary>
        public bool IsDifferent(DataPlugProductEntity sourceEntity)
        {
            // Example: stored RelatedItems "A;B" and incoming "A;C" raise the flag on
            // sourceEntity. An incoming null or empty value leaves the flag false, even though the
            // strings differ.
            if (RelatedItems != sourceEntity.RelatedItems && !STRUtils.IsNullOrEmpty(sourceEntity.RelatedItems)) sourceEntity.relatedItemsNeedToUpdate = true;
            if (RelatedItemOf != sourceEntity.RelatedItemOf && !STRUtils.IsNullOrEmpty(sourceEntity.RelatedItemOf)) sourceEntity.relatedItemOfNeedToUpdate = true;
            if (HigherEndItems != sourceEntity.HigherEndItems && !STRUtils.IsNullOrEmpty(sourceEntity.HigherEndItems)) sourceEntity.higherEndItemsNeedToUpdate = true;
            if (LowerEndItems != sourceEntity.LowerEndItems && !STRUtils.IsNullOrEmpty(sourceEntity.LowerEndItems)) sourceEntity.lowerEndItemsNeedToUpdate = true;
            // With && binding tighter than ||, the flag is raised when the incoming facets neither
            // contain nor equal "#null#", or when they do and CanResetBackOfficeData returns true.
            // Example: stored "a" and incoming "b" raise the flag. Incoming "#null#" raises it
            // only if resetting is allowed.
            if (Facets != sourceEntity.Facets && !STRUtils.IsNullOrEmpty(sourceEntity.Facets)) { if (!STRUtils.Contains(sourceEntity.Facets, "#null#") && sourceEntity.Facets != "#null#" || (STRUtils.Contains(sourceEntity.Facets, "#null#") || sourceEntity.Facets == "#null#") && DataApplicationHelper.CanResetBackOfficeData()) sourceEntity.facetsNeedToUpdate = true; }
            // The remote URL, bundle and text attribute checks follow the related-item pattern:
            // they set a flag on the incoming entity instead of returning, so all of them are
            // evaluated on every call.
            if (RemoteURL != sourceEntity.RemoteURL && !STRUtils.IsNullOrEmpty(sourceEntity.RemoteURL)) sourceEntity.remoteURLNeedToUpdate = true;
            if (Bundle != sourceEntity.Bundle && !STRUtils.IsNullOrEmpty(sourceEntity.Bundle)) sourceEntity.bundlesNeedToUpdate = true;
            // Both sides' TextAttribute objects are read directly. A new entity has one from its
            // constructor, so this holds unless a caller assigned null.
            if (TextAttribute.Text != sourceEntity.TextAttribute.Text && !STRUtils.IsNullOrEmpty(sourceEntity.TextAttribute.Text)) sourceEntity.textAttributeNeedToUpdate = true;

            // Assumed up to date until a slot is found to differ, so the flag is true when either
            // image list is empty and the loop below is skipped.
            sourceEntity.imageListIsUpToDate = true;
            // When either list is empty, no image slot is compared, and the scalar BigImgFileName,
            // ZoomImgFileName and SmallImgFileName checks further down are the only image checks.
            if (ImagesList.Length != 0 && sourceEntity.ImagesList.Length != 0)
            {
                // At most ten slots are compared, to match the ten image fields per kind. The
                // index is bounded by the incoming list's length. A slot missing from
                // this.ImagesList counts as differing when the incoming name is non-empty.
                for (int i = 0; i < 10; i++)
                {
                    if (i < sourceEntity.ImagesList.Length)
                    {
                        // Each of the three names in a slot is checked only when the incoming name
                        // is non-empty. Example: an incoming slot with an empty ImgFileName but a
                        // ThumbnailImgFileName of "t2" against a stored "t1" passes the first
                        // check and is caught by the second.
                        if (!STRUtils.IsNullOrEmpty(sourceEntity.ImagesList[i].ImgFileName))
                        {
                            if (i >= this.ImagesList.Length || this.ImagesList[i].ImgFileName != sourceEntity.ImagesList[i].ImgFileName)
                            {
                                // The flag is cleared before returning, so ImageListIsUpToDate
                                // reads false for the caller. The NeedToUpdate flags were raised
                                // before the loop, so this early return does not lose them.
                                sourceEntity.imageListIsUpToDate = false;
                                return true;
                            }
                        }
                        if (!STRUtils.IsNullOrEmpty(sourceEntity.ImagesList[i].ThumbnailImgFileName))
                        {
                            if (i >= this.ImagesList.Length || this.ImagesList[i].ThumbnailImgFileName != sourceEntity.ImagesList[i].ThumbnailImgFileName)
                            {
                                sourceEntity.imageListIsUpToDate = false;
                                return true;
                            }
                        }
                        if (!STRUtils.IsNullOrEmpty(sourceEntity.ImagesList[i].ZoomImgFileName))
                        {
                            if (i >= this.ImagesList.Length || this.ImagesList[i].ZoomImgFileName != sourceEntity.ImagesList[i].ZoomImgFileName)
                            {
                                sourceEntity.imageListIsUpToDate = false;
                                return true;
                            }
                        }
                    }
                }
            }
            // Any flag raised above makes the whole product differ. Only at this point do those
            // comparisons affect the return value.
            if (sourceEntity.relatedItemsNeedToUpdate || sourceEntity.relatedItemOfNeedToUpdate || sourceEntity.higherEndItemsNeedToUpdate || sourceEntity.lowerEndItemsNeedToUpdate || sourceEntity.facetsNeedToUpdate || sourceEntity.remoteURLNeedToUpdate || sourceEntity.bundlesNeedToUpdate || sourceEntity.textAttributeNeedToUpdate) return true;
            // From here each check returns true at the first difference. Strings count only when
            // STRUtils.IsNullOrEmpty is false for the incoming value, and nullable values only
            // when the incoming value is non-null.
            if (this.BigImgFileName != sourceEntity.BigImgFileName && !STRUtils.IsNullOrEmpty(sourceEntity.BigImgFileName)) return true;
            if (this.ZoomImgFileName != sourceEntity.ZoomImgFileName && !STRUtils.IsNullOrEmpty(sourceEntity.ZoomImgFileName)) return true;
            // Nullable comparison treats null and a value as different. Example: stored DaysToShip
            // null and incoming 3 returns true, while stored 3 and incoming null does not.
            if (this.DaysToShip != sourceEntity.DaysToShip && sourceEntity.DaysToShip != null) return true;
            if (this.Description != sourceEntity.Description && !STRUtils.IsNullOrEmpty(sourceEntity.Description)) return true;
            if (this.Name != sourceEntity.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Name)) return true;
            if (this.MetaTitle != sourceEntity.MetaTitle && !STRUtils.IsNullOrEmpty(sourceEntity.MetaTitle)) return true;
            if (this.MetaKeywords != sourceEntity.MetaKeywords && !STRUtils.IsNullOrEmpty(sourceEntity.MetaKeywords)) return true;
            if (this.MetaDescription != sourceEntity.MetaDescription && !STRUtils.IsNullOrEmpty(sourceEntity.MetaDescription)) return true;
            if (this.LongDescription != sourceEntity.LongDescription && !STRUtils.IsNullOrEmpty(sourceEntity.LongDescription)) return true;
            // The SKU is skipped entirely when the incoming entity marks its code as generated, so
            // a generated code never overwrites a stored one through this check.
            if (!sourceEntity.AutoGeneratedProductCode && this.ItemSKU != sourceEntity.ItemSKU && !STRUtils.IsNullOrEmpty(sourceEntity.ItemSKU)) return true;
            if (this.HandlingSurcharge1ST != sourceEntity.HandlingSurcharge1ST && sourceEntity.HandlingSurcharge1ST != null) return true;
            if (this.HandlingSurchargeOthers != sourceEntity.HandlingSurchargeOthers && sourceEntity.HandlingSurchargeOthers != null) return true;
            if (this.EcotaxTI != sourceEntity.EcotaxTI && sourceEntity.EcotaxTI != null) return true;
            if (this.ShipPrice != sourceEntity.ShipPrice && sourceEntity.ShipPrice != null) return true;
            if (this.Weight != sourceEntity.Weight && sourceEntity.Weight != null) return true;
            if (this.DimensionHeight != sourceEntity.DimensionHeight && sourceEntity.DimensionHeight != null) return true;
            if (this.DimensionLength != sourceEntity.DimensionLength && sourceEntity.DimensionLength != null) return true;
            if (this.DimensionWidth != sourceEntity.DimensionWidth && sourceEntity.DimensionWidth != null) return true;
            if (this.SmallImgFileName != sourceEntity.SmallImgFileName && !STRUtils.IsNullOrEmpty(sourceEntity.SmallImgFileName)) return true;

            // int.MinValue is handled as a marker when it arrives as the incoming value. Example:
            // stored 5 and incoming 7 returns true. Stored 5 and incoming int.MinValue also
            // returns true. Stored 0 or null with incoming int.MinValue returns false. The stored
            // side is read from the field, not the property.
            if (qtyInStock != sourceEntity.QtyInStock && sourceEntity.QtyInStock != null)
            {
                if (sourceEntity.QtyInStock != int.MinValue || (sourceEntity.QtyInStock == int.MinValue && qtyInStock != null && qtyInStock != 0)) return true;
            }

            // The to-append stock value and both reorder values use the same int.MinValue rule,
            // each against its own field. A difference in any one of the four is enough.
            if (qtyInStockToAppend != sourceEntity.QtyInStockToAppend && sourceEntity.QtyInStockToAppend != null)
            {
                if (sourceEntity.QtyInStockToAppend != int.MinValue || (sourceEntity.QtyInStockToAppend == int.MinValue && qtyInStockToAppend != null && qtyInStockToAppend != 0)) return true;
            }
            if (qtyReorder != sourceEntity.QtyReorder && sourceEntity.QtyReorder != null)
            {
                if (sourceEntity.QtyReorder != int.MinValue || (sourceEntity.QtyReorder == int.MinValue && qtyReorder != null && qtyReorder != 0)) return true;
            }
            if (qtyReorderToAppend != sourceEntity.QtyReorderToAppend && sourceEntity.QtyReorderToAppend != null)
            {
                if (sourceEntity.QtyReorderToAppend != int.MinValue || (sourceEntity.QtyReorderToAppend == int.MinValue && qtyReorderToAppend != null && qtyReorderToAppend != 0)) return true;
            }
            // Tax rate counts only when the incoming rate is non-null.
            if (this.TaxRate != sourceEntity.TaxRate && sourceEntity.TaxRate != null) return true;
            // The VAT-excluded price counts only when the incoming VAT-included price is null, so
            // an included price takes precedence. Example: stored 10/12 against incoming 20/null
            // returns true here. Against incoming 20/12 neither line fires. Against incoming 20/24
            // the next line fires.
            if (this.Price1VATExcluded != sourceEntity.Price1VATExcluded && sourceEntity.Price1VATExcluded != null && sourceEntity.Price1VATIncluded == null) return true;
            // The VAT-included price counts whenever it is present and differs, whatever the
            // excluded value is. Slots 2 to 10 repeat this pair of rules.
            if (this.Price1VATIncluded != sourceEntity.Price1VATIncluded && sourceEntity.Price1VATIncluded != null) return true;
            if (this.Price2VATExcluded != sourceEntity.Price2VATExcluded && sourceEntity.Price2VATExcluded != null && sourceEntity.Price2VATIncluded == null) return true;
            if (this.Price2VATIncluded != sourceEntity.Price2VATIncluded && sourceEntity.Price2VATIncluded != null) return true;
            if (this.Price3VATExcluded != sourceEntity.Price3VATExcluded && sourceEntity.Price3VATExcluded != null && sourceEntity.Price3VATIncluded == null) return true;
            if (this.Price3VATIncluded != sourceEntity.Price3VATIncluded && sourceEntity.Price3VATIncluded != null) return true;
            if (this.Price4VATExcluded != sourceEntity.Price4VATExcluded && sourceEntity.Price4VATExcluded != null && sourceEntity.Price4VATIncluded == null) return true;
            if (this.Price4VATIncluded != sourceEntity.Price4VATIncluded && sourceEntity.Price4VATIncluded != null) return true;
            if (this.Price5VATExcluded != sourceEntity.Price5VATExcluded && sourceEntity.Price5VATExcluded != null && sourceEntity.Price5VATIncluded == null) return true;
            if (this.Price5VATIncluded != sourceEntity.Price5VATIncluded && sourceEntity.Price5VATIncluded != null) return true;
            if (this.Price6VATExcluded != sourceEntity.Price6VATExcluded && sourceEntity.Price6VATExcluded != null && sourceEntity.Price6VATIncluded == null) return true;
            if (this.Price6VATIncluded != sourceEntity.Price6VATIncluded && sourceEntity.Price6VATIncluded != null) return true;
            if (this.Price7VATExcluded != sourceEntity.Price7VATExcluded && sourceEntity.Price7VATExcluded != null && sourceEntity.Price7VATIncluded == null) return true;
            if (this.Price7VATIncluded != sourceEntity.Price7VATIncluded && sourceEntity.Price7VATIncluded != null) return true;
            if (this.Price8VATExcluded != sourceEntity.Price8VATExcluded && sourceEntity.Price8VATExcluded != null && sourceEntity.Price8VATIncluded == null) return true;
            if (this.Price8VATIncluded != sourceEntity.Price8VATIncluded && sourceEntity.Price8VATIncluded != null) return true;
            if (this.Price9VATExcluded != sourceEntity.Price9VATExcluded && sourceEntity.Price9VATExcluded != null && sourceEntity.Price9VATIncluded == null) return true;
            if (this.Price9VATIncluded != sourceEntity.Price9VATIncluded && sourceEntity.Price9VATIncluded != null) return true;
            if (this.Price10VATExcluded != sourceEntity.Price10VATExcluded && sourceEntity.Price10VATExcluded != null && sourceEntity.Price10VATIncluded == null) return true;


            if (this.Price10VATIncluded != sourceEntity.Price10VATIncluded && sourceEntity.Price10VATIncluded != null) return true;

            // Strikethrough prices use the same pair of rules against their own array, slot by
            // slot.
            if (this.StrikethroughPrice1VATExcluded != sourceEntity.StrikethroughPrice1VATExcluded && sourceEntity.StrikethroughPrice1VATExcluded != null && sourceEntity.StrikethroughPrice1VATIncluded == null) return true;
            if (this.StrikethroughPrice1VATIncluded != sourceEntity.StrikethroughPrice1VATIncluded && sourceEntity.StrikethroughPrice1VATIncluded != null) return true;
            if (this.StrikethroughPrice2VATExcluded != sourceEntity.StrikethroughPrice2VATExcluded && sourceEntity.StrikethroughPrice2VATExcluded != null && sourceEntity.StrikethroughPrice2VATIncluded == null) return true;
            if (this.StrikethroughPrice2VATIncluded != sourceEntity.StrikethroughPrice2VATIncluded && sourceEntity.StrikethroughPrice2VATIncluded != null) return true;
            if (this.StrikethroughPrice3VATExcluded != sourceEntity.StrikethroughPrice3VATExcluded && sourceEntity.StrikethroughPrice3VATExcluded != null && sourceEntity.StrikethroughPrice3VATIncluded == null) return true;
            if (this.StrikethroughPrice3VATIncluded != sourceEntity.StrikethroughPrice3VATIncluded && sourceEntity.StrikethroughPrice3VATIncluded != null) return true;
            if (this.StrikethroughPrice4VATExcluded != sourceEntity.StrikethroughPrice4VATExcluded && sourceEntity.StrikethroughPrice4VATExcluded != null && sourceEntity.StrikethroughPrice4VATIncluded == null) return true;
            if (this.StrikethroughPrice4VATIncluded != sourceEntity.StrikethroughPrice4VATIncluded && sourceEntity.StrikethroughPrice4VATIncluded != null) return true;
            if (this.StrikethroughPrice5VATExcluded != sourceEntity.StrikethroughPrice5VATExcluded && sourceEntity.StrikethroughPrice5VATExcluded != null && sourceEntity.StrikethroughPrice5VATIncluded == null) return true;
            if (this.StrikethroughPrice5VATIncluded != sourceEntity.StrikethroughPrice5VATIncluded && sourceEntity.StrikethroughPrice5VATIncluded != null) return true;
            if (this.StrikethroughPrice6VATExcluded != sourceEntity.StrikethroughPrice6VATExcluded && sourceEntity.StrikethroughPrice6VATExcluded != null && sourceEntity.StrikethroughPrice6VATIncluded == null) return true;
            if (this.StrikethroughPrice6VATIncluded != sourceEntity.StrikethroughPrice6VATIncluded && sourceEntity.StrikethroughPrice6VATIncluded != null) return true;
            if (this.StrikethroughPrice7VATExcluded != sourceEntity.StrikethroughPrice7VATExcluded && sourceEntity.StrikethroughPrice7VATExcluded != null && sourceEntity.StrikethroughPrice7VATIncluded == null) return true;
            if (this.StrikethroughPrice7VATIncluded != sourceEntity.StrikethroughPrice7VATIncluded && sourceEntity.StrikethroughPrice7VATIncluded != null) return true;
            if (this.StrikethroughPrice8VATExcluded != sourceEntity.StrikethroughPrice8VATExcluded && sourceEntity.StrikethroughPrice8VATExcluded != null && sourceEntity.StrikethroughPrice8VATIncluded == null) return true;
            if (this.StrikethroughPrice8VATIncluded != sourceEntity.StrikethroughPrice8VATIncluded && sourceEntity.StrikethroughPrice8VATIncluded != null) return true;
            if (this.StrikethroughPrice9VATExcluded != sourceEntity.StrikethroughPrice9VATExcluded && sourceEntity.StrikethroughPrice9VATExcluded != null && sourceEntity.StrikethroughPrice9VATIncluded == null) return true;
            if (this.StrikethroughPrice9VATIncluded != sourceEntity.StrikethroughPrice9VATIncluded && sourceEntity.StrikethroughPrice9VATIncluded != null) return true;
            if (this.StrikethroughPrice10VATExcluded != sourceEntity.StrikethroughPrice10VATExcluded && sourceEntity.StrikethroughPrice10VATExcluded != null && sourceEntity.StrikethroughPrice10VATIncluded == null) return true;
            if (this.StrikethroughPrice10VATIncluded != sourceEntity.StrikethroughPrice10VATIncluded && sourceEntity.StrikethroughPrice10VATIncluded != null) return true;
            // The check runs only when the incoming category object exists and its name is
            // non-empty and differs. An exact "#null#" name counts only when
            // CanResetBackOfficeData returns true. Unlike Facets, a name that merely contains the
            // marker is treated as an ordinary name. Categories 2 to 10 repeat this.
            if (sourceEntity.Category1 != null && this.Category1.Name != sourceEntity.Category1.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category1.Name)) { if (sourceEntity.Category1.Name != "#null#" || sourceEntity.Category1.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category2 != null && this.Category2.Name != sourceEntity.Category2.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category2.Name)) { if (sourceEntity.Category2.Name != "#null#" || sourceEntity.Category2.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category3 != null && this.Category3.Name != sourceEntity.Category3.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category3.Name)) { if (sourceEntity.Category3.Name != "#null#" || sourceEntity.Category3.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category4 != null && this.Category4.Name != sourceEntity.Category4.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category4.Name)) { if (sourceEntity.Category4.Name != "#null#" || sourceEntity.Category4.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category5 != null && this.Category5.Name != sourceEntity.Category5.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category5.Name)) { if (sourceEntity.Category5.Name != "#null#" || sourceEntity.Category5.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category6 != null && this.Category6.Name != sourceEntity.Category6.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category6.Name)) { if (sourceEntity.Category6.Name != "#null#" || sourceEntity.Category6.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category7 != null && this.Category7.Name != sourceEntity.Category7.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category7.Name)) { if (sourceEntity.Category7.Name != "#null#" || sourceEntity.Category7.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category8 != null && this.Category8.Name != sourceEntity.Category8.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category8.Name)) { if (sourceEntity.Category8.Name != "#null#" || sourceEntity.Category8.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category9 != null && this.Category9.Name != sourceEntity.Category9.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category9.Name)) { if (sourceEntity.Category9.Name != "#null#" || sourceEntity.Category9.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            if (sourceEntity.Category10 != null && this.Category10.Name != sourceEntity.Category10.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Category10.Name)) { if (sourceEntity.Category10.Name != "#null#" || sourceEntity.Category10.Name == "#null#" && DataApplicationHelper.CanResetBackOfficeData()) return true; }
            // The family name follows the plain non-empty string rule.
            if (this.FamilyName != sourceEntity.FamilyName && !STRUtils.IsNullOrEmpty(sourceEntity.FamilyName)) return true;
            // After the names, each category's ParentOxId is compared. It counts only when the
            // incoming category exists and its parent id is non-null.
            if (sourceEntity.Category1 != null && this.Category1.ParentOxId != sourceEntity.Category1.ParentOxId && sourceEntity.Category1.ParentOxId != null) return true;
            if (sourceEntity.Category2 != null && this.Category2.ParentOxId != sourceEntity.Category2.ParentOxId && sourceEntity.Category2.ParentOxId != null) return true;
            if (sourceEntity.Category3 != null && this.Category3.ParentOxId != sourceEntity.Category3.ParentOxId && sourceEntity.Category3.ParentOxId != null) return true;
            if (sourceEntity.Category4 != null && this.Category4.ParentOxId != sourceEntity.Category4.ParentOxId && sourceEntity.Category4.ParentOxId != null) return true;
            if (sourceEntity.Category5 != null && this.Category5.ParentOxId != sourceEntity.Category5.ParentOxId && sourceEntity.Category5.ParentOxId != null) return true;
            if (sourceEntity.Category6 != null && this.Category6.ParentOxId != sourceEntity.Category6.ParentOxId && sourceEntity.Category6.ParentOxId != null) return true;
            if (sourceEntity.Category7 != null && this.Category7.ParentOxId != sourceEntity.Category7.ParentOxId && sourceEntity.Category7.ParentOxId != null) return true;
            if (sourceEntity.Category8 != null && this.Category8.ParentOxId != sourceEntity.Category8.ParentOxId && sourceEntity.Category8.ParentOxId != null) return true;
            if (sourceEntity.Category9 != null && this.Category9.ParentOxId != sourceEntity.Category9.ParentOxId && sourceEntity.Category9.ParentOxId != null) return true;
            if (sourceEntity.Category10 != null && this.Category10.ParentOxId != sourceEntity.Category10.ParentOxId && sourceEntity.Category10.ParentOxId != null) return true;
            // Only the brand names are compared, using the plain non-empty incoming rule.
            if (this.Brand.Name != sourceEntity.Brand.Name && !STRUtils.IsNullOrEmpty(sourceEntity.Brand.Name)) return true;
            // These out-of-stock and display settings are nullable. Each counts only when the
            // incoming value is present and differs.
            if (this.ShowIfOutOfStock != sourceEntity.ShowIfOutOfStock && sourceEntity.ShowIfOutOfStock != null) return true;
            if (this.SaleIfOutOfStock != sourceEntity.SaleIfOutOfStock && sourceEntity.SaleIfOutOfStock != null) return true;
            if (SaleIfOutOfStockScenario != sourceEntity.SaleIfOutOfStockScenario && sourceEntity.SaleIfOutOfStockScenario != null) return true;
            if (ShowDaysToship != sourceEntity.ShowDaysToship && sourceEntity.ShowDaysToship != null) return true;
            if (ShowInStockNote != sourceEntity.ShowInStockNote && sourceEntity.ShowInStockNote != null) return true;
            if (ShowStockLevel != sourceEntity.ShowStockLevel && sourceEntity.ShowStockLevel != null) return true;

            // The stored language is passed through STRUtils.CleanString and written back before
            // the comparison. Calling IsDifferent can therefore change the stored entity's
            // ProductLanguage even when it returns false.
            this.ProductLanguage = STRUtils.CleanString(this.ProductLanguage);
            
            if (this.ProductLanguage != sourceEntity.ProductLanguage && !STRUtils.IsNullOrEmpty(sourceEntity.ProductLanguage)) return true;
            if (this.DiscountGridCode != sourceEntity.DiscountGridCode && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountGridCode)) return true;
            // The stored side is read from the private field. Of the external category codes, only
            // ExternalCategoryID is compared. ExternalCategoryID1 to ExternalCategoryID9 are not.
            if (this.externalItemID != sourceEntity.ExternalItemID && !STRUtils.IsNullOrEmpty(sourceEntity.ExternalItemID)) return true;
            if (this.externalCategoryID != sourceEntity.ExternalCategoryID && !STRUtils.IsNullOrEmpty(sourceEntity.ExternalCategoryID)) return true;
            // Option types and values are compared only when the stored product has a non-zero
            // ValnetiaID. Each option is compared by Name or by SystemName/Code, whichever the
            // incoming side supplies.
            if (this.ValnetiaID != null && this.ValnetiaID != 0)
            {
                // Both sides' option objects must be non-null. Example: an incoming OptionTypes1
                // with an empty Name and SystemName "size", against a stored SystemName "color",
                // returns true. If both incoming names are empty, the option never differs.
                if (this.OptionTypes1 != null && sourceEntity.OptionTypes1 != null && (!STRUtils.IsNullOrEmpty(sourceEntity.OptionTypes1.Name) && this.OptionTypes1.Name != sourceEntity.OptionTypes1.Name || !STRUtils.IsNullOrEmpty(sourceEntity.OptionTypes1.SystemName) && this.OptionTypes1.SystemName != sourceEntity.OptionTypes1.SystemName)) return true;
                if (this.OptionTypes2 != null && sourceEntity.OptionTypes2 != null && (!STRUtils.IsNullOrEmpty(sourceEntity.OptionTypes2.Name) && this.OptionTypes2.Name != sourceEntity.OptionTypes2.Name || !STRUtils.IsNullOrEmpty(sourceEntity.OptionTypes2.SystemName) && this.OptionTypes2.SystemName != sourceEntity.OptionTypes2.SystemName)) return true;
                if (this.OptionTypes3 != null && sourceEntity.OptionTypes3 != null && (!STRUtils.IsNullOrEmpty(sourceEntity.OptionTypes3.Name) && this.OptionTypes3.Name != sourceEntity.OptionTypes3.Name || !STRUtils.IsNullOrEmpty(sourceEntity.OptionTypes3.SystemName) && this.OptionTypes3.SystemName != sourceEntity.OptionTypes3.SystemName)) return true;
                // Option values follow the same rule, but with Code in place of SystemName.
                if (this.OptionValues1 != null && sourceEntity.OptionValues1 != null && (!STRUtils.IsNullOrEmpty(sourceEntity.OptionValues1.Name) && this.OptionValues1.Name != sourceEntity.OptionValues1.Name || !STRUtils.IsNullOrEmpty(sourceEntity.OptionValues1.Code) && this.OptionValues1.Code != sourceEntity.OptionValues1.Code)) return true;
                if (this.OptionValues2 != null && sourceEntity.OptionValues2 != null && (!STRUtils.IsNullOrEmpty(sourceEntity.OptionValues2.Name) && this.OptionValues2.Name != sourceEntity.OptionValues2.Name || !STRUtils.IsNullOrEmpty(sourceEntity.OptionValues2.Code) && this.OptionValues2.Code != sourceEntity.OptionValues2.Code)) return true;
                if (this.OptionValues3 != null && sourceEntity.OptionValues3 != null && (!STRUtils.IsNullOrEmpty(sourceEntity.OptionValues3.Name) && this.OptionValues3.Name != sourceEntity.OptionValues3.Name || !STRUtils.IsNullOrEmpty(sourceEntity.OptionValues3.Code) && this.OptionValues3.Code != sourceEntity.OptionValues3.Code)) return true;
            }
            // These display settings need both sides to be non-null. A stored null against an
            // incoming value does not count, unlike most fields above.
            if (this.AdditionalImagesHeight != null && sourceEntity.AdditionalImagesHeight != null && this.AdditionalImagesHeight != sourceEntity.AdditionalImagesHeight) return true;
            if (this.AdditionalImagesThumbnailChangeMode != null && sourceEntity.AdditionalImagesThumbnailChangeMode != null && this.AdditionalImagesThumbnailChangeMode != sourceEntity.AdditionalImagesThumbnailChangeMode) return true;
            if (this.AdditionalImagesThumbnailWidth != null && sourceEntity.AdditionalImagesThumbnailWidth != null && this.AdditionalImagesThumbnailWidth != sourceEntity.AdditionalImagesThumbnailWidth) return true;
            if (this.AdditionalImagesWidth != null && sourceEntity.AdditionalImagesWidth != null && this.AdditionalImagesWidth != sourceEntity.AdditionalImagesWidth) return true;
            if (this.AdditionalImagesZoomHeight != null && sourceEntity.AdditionalImagesZoomHeight != null && this.AdditionalImagesZoomHeight != sourceEntity.AdditionalImagesZoomHeight) return true;
            if (this.AdditionalImagesZoomPosition != null && sourceEntity.AdditionalImagesZoomPosition != null && this.AdditionalImagesZoomPosition != sourceEntity.AdditionalImagesZoomPosition) return true;
            if (this.AdditionalImagesZoomWidth != null && sourceEntity.AdditionalImagesZoomWidth != null && this.AdditionalImagesZoomWidth != sourceEntity.AdditionalImagesZoomWidth) return true;
            // The EAN code follows the plain non-empty incoming string rule.
            if (this.EANCode != sourceEntity.EANCode && !STRUtils.IsNullOrEmpty(sourceEntity.EANCode)) return true;
            // ItemCondition, like Cost below, needs both sides non-null. Guarantee needs only the
            // incoming value, so a stored null against an incoming value counts.
            if (this.ItemCondition != null && sourceEntity.ItemCondition != null && this.ItemCondition != sourceEntity.ItemCondition) return true;
            if (sourceEntity.Guarantee != null && this.Guarantee != sourceEntity.Guarantee) return true;
            if (this.Cost != null && sourceEntity.Cost != null && this.Cost != sourceEntity.Cost) return true;
            // Each units-for-sale value counts when the incoming value is non-null and differs,
            // including a stored null.
            if (sourceEntity.UnitsForSale != null && this.UnitsForSale != sourceEntity.UnitsForSale) return true;
            if (sourceEntity.UnitsForSale1 != null && this.UnitsForSale1 != sourceEntity.UnitsForSale1) return true;
            if (sourceEntity.UnitsForSale2 != null && this.UnitsForSale2 != sourceEntity.UnitsForSale2) return true;
            if (sourceEntity.UnitsForSale3 != null && this.UnitsForSale3 != sourceEntity.UnitsForSale3) return true;
            if (sourceEntity.UnitsForSale4 != null && this.UnitsForSale4 != sourceEntity.UnitsForSale4) return true;
            if (sourceEntity.UnitsForSale5 != null && this.UnitsForSale5 != sourceEntity.UnitsForSale5) return true;
            if (sourceEntity.UnitsForSale6 != null && this.UnitsForSale6 != sourceEntity.UnitsForSale6) return true;
            if (sourceEntity.UnitsForSale7 != null && this.UnitsForSale7 != sourceEntity.UnitsForSale7) return true;
            if (sourceEntity.UnitsForSale8 != null && this.UnitsForSale8 != sourceEntity.UnitsForSale8) return true;
            if (sourceEntity.UnitsForSale9 != null && this.UnitsForSale9 != sourceEntity.UnitsForSale9) return true;
            // OptionIsDefault, Position and Visible follow the incoming-non-null rule.
            if (sourceEntity.OptionIsDefault != null && this.OptionIsDefault != sourceEntity.OptionIsDefault) return true;
            if (this.Position != sourceEntity.Position && sourceEntity.Position != null) return true;
            if (this.MPN != sourceEntity.MPN && !STRUtils.IsNullOrEmpty(sourceEntity.MPN)) return true;
            if (this.Visible != sourceEntity.Visible && sourceEntity.Visible != null) return true;
            // The web block strings use the non-empty incoming rule, so clearing a block from the
            // incoming side never counts as a change.
            if (this.DescriptionWebBlock != sourceEntity.DescriptionWebBlock && !STRUtils.IsNullOrEmpty(sourceEntity.DescriptionWebBlock)) return true;
            if (this.LongDescriptionWebBlock != sourceEntity.LongDescriptionWebBlock && !STRUtils.IsNullOrEmpty(sourceEntity.LongDescriptionWebBlock)) return true;
            // The linked item fields are compared only when ValnetiaID is null or 0. This is the
            // opposite condition to the option block above.
            if (this.ValnetiaID == null || this.ValnetiaID == 0)
            {
                // As with ProductLanguage, the stored linked language is cleaned and written back
                // before the comparison, and this happens only inside this branch.
                this.LinkedItemLanguage = STRUtils.CleanString(this.LinkedItemLanguage);
                if (this.LinkedItemLanguage != sourceEntity.LinkedItemLanguage && !STRUtils.IsNullOrEmpty(sourceEntity.LinkedItemLanguage)) return true;
                if (this.LinkedItemSKU != sourceEntity.LinkedItemSKU && !STRUtils.IsNullOrEmpty(sourceEntity.LinkedItemSKU)) return true;
                // The linked item id counts when the incoming id is non-null and differs,
                // including against a stored null.
                if (this.LinkedItemID != sourceEntity.LinkedItemID && sourceEntity.LinkedItemID != null) return true;
            }
            // The canonical URL content, external link and tax country code follow the plain
            // non-empty incoming string rule.
            if (this.CanonicalURLCustomizedContent != sourceEntity.CanonicalURLCustomizedContent && !STRUtils.IsNullOrEmpty(sourceEntity.CanonicalURLCustomizedContent)) return true;
            if (this.UrlExternalLink != sourceEntity.UrlExternalLink && !STRUtils.IsNullOrEmpty(sourceEntity.UrlExternalLink)) return true;
            if (this.TaxCountryISOCode != sourceEntity.TaxCountryISOCode && !STRUtils.IsNullOrEmpty(sourceEntity.TaxCountryISOCode)) return true;
            // The ten discount rules are compared only by Name, read directly from both sides'
            // DiscountRuleId objects.
            if (this.DiscountRuleId.Name != sourceEntity.DiscountRuleId.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId.Name)) return true;
            if (this.DiscountRuleId1.Name != sourceEntity.DiscountRuleId1.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId1.Name)) return true;
            if (this.DiscountRuleId2.Name != sourceEntity.DiscountRuleId2.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId2.Name)) return true;
            if (this.DiscountRuleId3.Name != sourceEntity.DiscountRuleId3.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId3.Name)) return true;
            if (this.DiscountRuleId4.Name != sourceEntity.DiscountRuleId4.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId4.Name)) return true;
            if (this.DiscountRuleId5.Name != sourceEntity.DiscountRuleId5.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId5.Name)) return true;
            if (this.DiscountRuleId6.Name != sourceEntity.DiscountRuleId6.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId6.Name)) return true;
            if (this.DiscountRuleId7.Name != sourceEntity.DiscountRuleId7.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId7.Name)) return true;
            if (this.DiscountRuleId8.Name != sourceEntity.DiscountRuleId8.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId8.Name)) return true;
            if (this.DiscountRuleId9.Name != sourceEntity.DiscountRuleId9.Name && !STRUtils.IsNullOrEmpty(sourceEntity.DiscountRuleId9.Name)) return true;
            // The tax class is compared by Name and the tax amount list as a whole string.
            if (this.TaxClass.Name != sourceEntity.TaxClass.Name && !STRUtils.IsNullOrEmpty(sourceEntity.TaxClass.Name)) return true;
            if (this.AmountTaxList != sourceEntity.AmountTaxList && !STRUtils.IsNullOrEmpty(sourceEntity.AmountTaxList)) return true;
            // Availability date, highlight type and state count when the incoming value is
            // non-null and differs.
            if (this.DateOfAvailability != sourceEntity.DateOfAvailability && sourceEntity.DateOfAvailability != null) return true;
            if (this.HighlightType != sourceEntity.HighlightType && sourceEntity.HighlightType != null) return true;
            if (this.State != sourceEntity.State && sourceEntity.State != null) return true;
            // Comment uses a null check rather than STRUtils.IsNullOrEmpty. Example: an incoming
            // empty string against a stored "note" returns true, while an incoming null does not.
            if (this.Comment != sourceEntity.Comment && sourceEntity.Comment != null) return true;

            // Reached only when no flag was raised and no present incoming field differs.
            // ImageListIsUpToDate on the incoming entity is then true.
            return false;
        }

        /// <summary>
        /// The new modifier hides the base SetPrice, so this version runs only when the call is
        /// made through a DataPlugProductEntity reference. The index is zero-based, with 0 for
        /// price 1 and 9 for price 10. Any other index throws IndexOutOfRangeException before
        /// anything is written.
        /// </summary>
        public new void SetPrice(int index, double? vatIncluded, double? vatExcluded, bool strikeThrough = false)
        {
            // The flag chooses the array. Both values of the chosen slot are always overwritten,
            // so passing null for one of them clears it.
            if (strikeThrough)
            {
                // Writing through the array element changes the stored struct in place, which is
                // why the values are visible afterwards through the StrikethroughPriceN
                // properties.
                this._strikethroughPrices[index].PriceVatIncluded = vatIncluded;
                this._strikethroughPrices[index].PriceVatExcluded = vatExcluded;
            }
            else
            {
                // Regular prices go to _prices, read back through PriceNVATIncluded and
                // PriceNVATExcluded.
                this._prices[index].PriceVatIncluded = vatIncluded;
                this._prices[index].PriceVatExcluded = vatExcluded;
            }
        }
        #region IdataplugentityMemberS
        /// <summary>
        /// The explicit interface setter casts to ProductAttributeTextEntity. Any other
        /// implementation of the interface throws InvalidCastException, while null is stored as
        /// null.
        /// </summary>
        IProductAttributeTextEntity IDataPlugProductEntity.TextAttribute { get { return this.textAttribute; } set { this.textAttribute = (ProductAttributeTextEntity)value; } }
        #endregion

        /// <summary>
        /// Also hides the base Merge through new, so calls made through a base-typed reference skip
        /// the two extra steps below.
        /// </summary>
        public new void Merge(IDataPlugProductEntity sourceEntity, bool resetAdditionnalImage, bool resetTaxClass)
        {
            // The base merge runs first, so the two extra steps below see its result.
            base.Merge(sourceEntity, resetAdditionnalImage, resetTaxClass);
            // The source text is copied only when this side's text is empty, so existing text is
            // kept. The source is read through the interface's TextAttribute.
            if (STRUtils.IsNullOrEmpty(this.TextAttribute.Text)) this.TextAttribute.Text = sourceEntity.TextAttribute.Text;
            // The same fill-only-if-empty rule applies to AmountTaxList, so a non-empty local
            // value is never replaced by the source.
            if (STRUtils.IsNullOrEmpty(this.AmountTaxList)) this.AmountTaxList = sourceEntity.AmountTaxList;

        }

        #endregion //methods
    }

}
