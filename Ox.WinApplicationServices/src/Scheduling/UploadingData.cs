using System;
using System.Collections.Generic;
using Ox.Sys;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity.OxPrincipal;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.WinApplicationServices.Scheduling;
using Ox.ProxyApplicationServices.Services;
using IxdeNia.Sys.ITCData.Data;
using system = System.Security.Principal;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;

namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// Holds the upload counters and formats the upload results.
    /// </summary>
    public sealed partial class UploadingData : OxObject
    {
        #region Private Fileds
        private string _dataToDisplay;
        private string _fileNameToDisplay;
        private int _uploadedUsersCount;
        private int _uploadedUserCustomerCodesCount;
        private int _uploadedImagesCount;
        private int _uploadedProductsCount;
        private int _deletedProductsCount;
        private int _synchronizedProducts;
        private int _uploadedRelatedItemsCount;
        private int _deletedRelatedItemsCount;
        private int _uploadedProductTextAttributesCount;
        private int _uploadedRelatedItemOfCount;
        private int _deletedRelatedItemOfCount;
        private int _uploadedHigherEndItemsCount;
        private int _deletedHigherEndItemsCount;
        private int _uploadedLowerEndItemsCount;
        private int _deletedLowerEndItemsCount;
        private int _uploadedFacetsCount;
        private int _deletedFacetsCount;
        private int _uploadedRemoteURLCount;
        private int _uploadedBundlesCount;
        private int _uploadedDiscountRuleCount;
        private int _deletedDiscountRuleCount;
        private int _deletedDiscountRulePerProductPriceCount;
        private int _uploadCustomerDiscountRuleCount;
        private int _uploadedUserAddressesCount;
        private int _deletedShippingAdressCount;
        private int _uploadedProductPackagingCount;
        private int _deleteProductPackagingCount;
        private int _uploadUserProductPackagingPriceCount;
        private int _deleteUserProductPackagingPriceCount;
        private int _uploadOrderProgressStatesCount;
        private int _uploadOrdersCount;
        private int _uploadedProductLinkedItemCount;
        private int _deleteProductLinkedItemCount;
        private int _uploadSalesRepCount;
        private int _deleteSalesRepCount;
        private int _uploadProductTaxClassCount;
        private int _uploadUserTaxClassCount;
        private int _uploadTaxRatesCount;
        private int _uploadTaxRulesCount;
        private bool _scheduler;
        private DateTime processStart;
        private DateTime processEnd;
        private const int cst_WebBlockLength = 100;
        private const int cst_RemoteURLength = 200;

        /// <summary>
        /// Every pending count in this block is queried once, for the current principal's identity,
        /// when the instance is created. The getters below return these snapshots and never
        /// re-query. Create a new instance to see counts that changed later.
        /// </summary>
        private int _imagesCount = WinCRUDServices.Helpers.Misc.ImagesToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _usersCount = WinCRUDServices.Helpers.Misc.UsersToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _userCustomerCodesCount = WinCRUDServices.Helpers.Misc.UserCustomerCodesCount(OxSecurityPrincipal.Principal.Identity);
        private int _productsToUploadCount = WinCRUDServices.Helpers.Misc.ProductsToUpload(OxSecurityPrincipal.Principal.Identity);
        private int _uploadProductsToUpdateCount = WinCRUDServices.Helpers.Misc.ProductsToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadRelatedItemsToUpdateCount = WinCRUDServices.Helpers.Misc.ProductRelatedItemsToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _ProductTextAttributesToUpdateCount = WinCRUDServices.Helpers.Misc.ProductTextAttributesToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadRelatedItemOfToUpdateCount = WinCRUDServices.Helpers.Misc.ProductRelatedItemsOfToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadHigherEndItemsToUpdateCount = WinCRUDServices.Helpers.Misc.ProductHigherEndItemsToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadLowerEndItemsToUpdateCount = WinCRUDServices.Helpers.Misc.ProductLowerEndItemsToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadFacetsItemsToUpdateCount = WinCRUDServices.Helpers.Misc.ProductFacetsToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadRemoteURLToUpdateCount = WinCRUDServices.Helpers.Misc.ProductRemoteURLToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadBundlesProductsToUpdateCount = WinCRUDServices.Helpers.Misc.ProductBundlesToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        /// <summary>
        /// The helpers that take a true argument are all called the same way here.
        /// OrderProgressStatesCountWithPredicate shows that this flag is passed as updateOnly.
        /// </summary>
        private int _discountRulesCount = WinCRUDServices.Helpers.Misc.ProductDiscountRuleCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _customerDiscountRulesCount = WinCRUDServices.Helpers.Misc.CustomerDiscountRuleCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _userAddressesCount = WinCRUDServices.Helpers.Misc.UserAddressesCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _productPackagingToUpdateCount = WinCRUDServices.Helpers.Misc.ProductPackageCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _userProductPackagingPriceCount = WinCRUDServices.Helpers.Misc.UserProductPackagingPriceCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _syncDiscountRuleComputeMode = WinCRUDServices.Helpers.Misc.SyncDiscountRuleComputeMode(OxSecurityPrincipal.Principal.Identity);
        /// <summary>
        /// The stored order progress count uses updateOnly set to true and no predicate. Use
        /// OrderProgressStatesCountWithPredicate to get a count with other filters.
        /// </summary>
        private int _orderProgressStatesCount = WinCRUDServices.Helpers.Misc.OrdersProgressStateToUpdateCount(OxSecurityPrincipal.Principal.Identity, true, null);
        private int _ordersCount = WinCRUDServices.Helpers.Misc.OrdersToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        private int _uploadProductLinkedItemToUpdateCount = WinCRUDServices.Helpers.Misc.ProductLinkedItemCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _salesRepCount = WinCRUDServices.Helpers.Misc.SalesRepCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _productTaxClassCount = WinCRUDServices.Helpers.Misc.ProductTaxClassCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _userTaxClassCount = WinCRUDServices.Helpers.Misc.UserTaxClassCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _taxRatesCount = WinCRUDServices.Helpers.Misc.TaxRatesCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _taxRulesCount = WinCRUDServices.Helpers.Misc.TaxRulesCount(OxSecurityPrincipal.Principal.Identity, true);
        private int _taxEngineToUpdate = WinCRUDServices.Helpers.Misc.TaxEngineToUpdate(OxSecurityPrincipal.Principal.Identity);
        /// <summary>
        /// These are the default list separators. Each one can be replaced through the matching
        /// public property before the lists are built.
        /// </summary>
        private string relatedItemsSeparator = "#";
        private string characteristicSeparator = "|";
        private string characteristicsValuesSeparator = ";";
        private string characteristicsAssignmentSeparator = "=";
        /// <summary>
        /// The progress counter starts at 1, not 0.
        /// </summary>
        private int progressCount = 1;
        private ProxyDiscountRuleApplicationService _ProxyDiscountRuleApplicationService = new ProxyDiscountRuleApplicationService();
        private TaskRequestedCRUDService _TaskRequestedCRUDService = new TaskRequestedCRUDService();
        private ProductCRUDService _ProductCRUDService = new ProductCRUDService();
        private UserCRUDService _UserCRUDService = new UserCRUDService();
        /// <summary>
        /// Both dictionaries map an int key to an int value. They start empty with each instance
        /// and are not shared between instances.
        /// </summary>
        private Dictionary<int, int> _DicProductID = new Dictionary<int, int>();
        private Dictionary<int, int> _DicUserID = new Dictionary<int, int>();
        /// <summary>
        /// Both times are set to the moment of construction, so until they are updated the elapsed
        /// time between them is near zero.
        /// </summary>
        private DateTime startDateTime = DateTime.Now;
        private DateTime endDateTime = DateTime.Now;
        private double _uploadTime = 0;
        /// <summary>
        /// This caps products at 100, the same value as cst_WebBlockLength.
        /// </summary>
        private int _MaxProducts = 100;
        /// <summary>
        /// Whether running tasks are displayed is read once, at construction.
        /// </summary>
        private bool _DisplayRunningTasks = CommonApplicationServices.Helper.DataApplicationHelper.IsDisplayRunningTasks();
        private ProxyProductV2ApplicationService _ProxyProductV2ApplicationService = new ProxyProductV2ApplicationService();
        private ProxyProductApplicationService _ProxyProductApplicationService = new ProxyProductApplicationService();
        private ProxyProductCharacteristicsServices _ProxyProductCharacteristicsServices = new ProxyProductCharacteristicsServices();
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the characteristics assignment separator.
        /// </summary>
        /// <value>
        /// The characteristics assignment separator.
        /// </value>
        public string CharacteristicsAssignmentSeparator
        {
            // Changing this separator affects only lists built after the change.
            get { return this.characteristicsAssignmentSeparator; }
            set { this.characteristicsAssignmentSeparator = value; }
        }


        /// <summary>
        /// Gets or sets the characteristics values separator.
        /// </summary>
        /// <value>
        /// The characteristics values separator.
        /// </value>
        public string CharacteristicsValuesSeparator
        {
            get { return this.characteristicsValuesSeparator; }
            set { this.characteristicsValuesSeparator = value; }
        }


        /// <summary>
        /// Gets or sets the characteristics separator.
        /// </summary>
        /// <value>
        /// The characteristics separator.
        /// </value>
        public string CharacteristicsSeparator
        {
            get { return characteristicSeparator; }
            set { characteristicSeparator = value; }
        }


        /// <summary>
        /// Gets or sets the related items separator.
        /// </summary>
        /// <value>
        /// The related items separator.
        /// </value>
        public string RelatedItemsSeparator
        {
            // The default is "#". It must not also be used inside the values it separates.
            get { return relatedItemsSeparator; }
            set { relatedItemsSeparator = value; }
        }

        /// <summary>
        /// Gets or sets the name of the file to display.
        /// </summary>
        /// <value>
        /// The name of the file to display.
        /// </value>
        public string FileNameToDisplay
        {
            get { return _fileNameToDisplay; }
            set { _fileNameToDisplay = value; }
        }


        /// <summary>
        /// Gets the product low end items to update count.
        /// </summary>
        /// <value>
        /// The product low end items to update count.
        /// </value>
        public int ProductLowerEndItemsToUpdateCount
        {
            get { return _uploadLowerEndItemsToUpdateCount; }
        }


        /// <summary>
        /// Gets the product high end items to update count.
        /// </summary>
        /// <value>
        /// The product high end items to update count.
        /// </value>
        public int ProductHigherEndItemsToUpdateCount
        {
            get { return _uploadHigherEndItemsToUpdateCount; }
        }


        /// <summary>
        /// Gets the product related items to update count.
        /// </summary>
        /// <value>
        /// The product related items to update count.
        /// </value>
        public int ProductRelatedItemsToUpdateCount
        {
            get { return _uploadRelatedItemsToUpdateCount; }
        }


        /// <summary>
        /// Gets the product related item of to update count.
        /// </summary>
        /// <value>
        /// The product related item of to update count.
        /// </value>
        public int ProductRelatedItemOfToUpdateCount
        {
            get { return _uploadRelatedItemOfToUpdateCount; }
        }


        /// <summary>
        /// Gets the product up cross selling to update count.
        /// </summary>
        /// <value>
        /// The product up cross selling to update count.
        /// </value>
        public int ProductUpCrossSellingToUpdateCount
        {
            get
            {
                // This is the sum of the four pending related-item kinds. For example, 3 related,
                // 2 related-of, 1 lower-end and 4 higher-end give 10. Any of them can be zero.
                return _uploadRelatedItemsToUpdateCount +
                      _uploadRelatedItemOfToUpdateCount +
                      _uploadLowerEndItemsToUpdateCount +
                      _uploadHigherEndItemsToUpdateCount;
            }
        }


        /// <summary>
        /// Gets the product up cross selling uploaded count.
        /// </summary>
        /// <value>
        /// The product up cross selling uploaded count.
        /// </value>
        public int ProductUpCrossSellingUploadedCount
        {
            get
            {
                // This sums the same four kinds as ProductUpCrossSellingToUpdateCount, using the
                // uploaded counters. For a complete run, the two totals can be compared.
                return _uploadedHigherEndItemsCount +
                      _uploadedLowerEndItemsCount +
                      _uploadedRelatedItemsCount +
                      _uploadedRelatedItemOfCount;
            }
        }

        /// <summary>
        ///Gets the Product Attributes Uploaded.
        /// </summary>
        public int ProductTextAttributesUploaded
        {
            get { return _uploadedProductTextAttributesCount; }
        }

        /// <summary>
        /// Gets the product text attributes to update count.
        /// </summary>
        public int ProductTextAttributesToUpdateCount
        {
            get { return _ProductTextAttributesToUpdateCount; }
        }

        /// <summary>
        /// Gets the product facets to update count.
        /// </summary>
        /// <value>
        /// The product facets to update count.
        /// </value>
        public int ProductFacetsItemsToUpdateCount
        {
            get { return _uploadFacetsItemsToUpdateCount; }
        }


        /// <summary>
        /// Gets Product Bundles to update count.
        /// </summary>
        /// <value>
        /// The product bundles to update count.
        /// </value>
        public int ProductBundlesItemsToUpdateCount
        {
            get { return _uploadBundlesProductsToUpdateCount; }
        }


        /// <summary>
        /// Gets the remote URL to update count.
        /// </summary>
        /// <value>
        /// The remote URL to update count.
        /// </value>
        public int ProductRemoteURLToUpdateCount
        {
            get { return _uploadRemoteURLToUpdateCount; }
        }

        /// <summary>
        /// Gets the product packaging count.
        /// </summary>
        /// <value>
        /// The product packaging count.
        /// </value>
        public int ProductPackagingCount
        {
            get { return _productPackagingToUpdateCount; }
        }

        /// <summary>
        /// Gets the data to display.
        /// </summary>
        /// <value>
        /// The data to display.
        /// </value>
        public string DataToDisplay
        {
            get { return _dataToDisplay; }
        }


        /// <summary>
        /// Gets the present products count.
        /// </summary>
        /// <value>
        /// The present products count.
        /// </value>
        public int ProductsCount
        {
            get { return _uploadProductsToUpdateCount; }
        }


        /// <summary>
        /// Gets the users count.
        /// </summary>
        /// <value>
        /// The users count.
        /// </value>
        public int UsersCount
        {
            get { return _usersCount; }
        }


        /// <summary>
        /// Gets the user customer codes count.
        /// </summary>
        /// <value>
        /// The user customer codes count.
        /// </value>
        public int UserCustomerCodesCount
        {
            get { return _userCustomerCodesCount; }
        }


        /// <summary>
        /// Gets the images count.
        /// </summary>
        /// <value>
        /// The images count.
        /// </value>
        public int ImagesCount
        {
            get { return _imagesCount; }
        }

        /// <summary>
        /// Gets the deleted data plug products count.
        /// </summary>
        /// <value>The deleted products count.</value>
        public int DeletedProductsCount
        {
            get { return _deletedProductsCount; }

        }

        /// <summary>
        /// Gets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        public string FileName
        {
            get { return _dataToDisplay; }
        }

        #region Discount rules

        /// <summary>
        /// Gets the discount rules Product count.
        /// </summary>
        /// <value>The discount rule count.</value>
        public int ProductDiscountRulesCount
        {
            get { return _discountRulesCount; }
        }


        /// <summary>
        /// Gets the uploaded discount rule count.
        /// </summary>
        /// <value>The uploaded discount rule count.</value>
        public int UploadedDiscountRuleCount
        {
            get { return _uploadedDiscountRuleCount; }
        }

        /// <summary>
        /// Gets the deleted discount rule count.
        /// </summary>
        /// <value>The deleted discount rule count.</value>
        public int DeletedDiscountRuleCount
        {
            get { return _deletedDiscountRuleCount; }
        }

        /// <summary>
        /// Gets the deleted discount rule per product price count.
        /// </summary>
        /// <value>The deleted discount rule per product price count.</value>
        public int DeletedDiscountRulePerProductPriceCount
        {
            get { return _deletedDiscountRulePerProductPriceCount; }
        }

        #endregion

        #region Customer & LPP Discount rules

        /// <summary>
        /// Gets the discount rules user count.
        /// </summary>
        /// <value>The discount rule count.</value>
        public int CustomerDiscountRulesCount
        {
            get { return _customerDiscountRulesCount; }
        }


        /// <summary>
        /// Gets the uploaded discount rule count.
        /// </summary>
        /// <value>The uploaded discount rule count.</value>
        public int UploadedCustomerDiscountRuleCount
        {
            get { return _uploadCustomerDiscountRuleCount; }
        }
        #endregion

        #region UserAddresses

        /// <summary>
        /// Gets the upload user addresses count.
        /// </summary>
        /// <value>The upload user addresses count.</value>
        public int UploadUserAddressesCount
        {
            get { return _uploadedUserAddressesCount; }
        }

        /// <summary>
        /// Gets the Discount rule compute model.
        /// </summary>
        public int SyncDiscountRuleComputeMode
        {
            get { return _syncDiscountRuleComputeMode; }
        }


        /// <summary>
        /// Gets the user addresses count.
        /// </summary>
        /// <value>The user addresses count.</value>
        public int UserAddressesCount
        {
            get { return _userAddressesCount; }
        }


        /// <summary>
        /// Gets the delete user addresses count.
        /// </summary>
        /// <value> The delete user addresses count.</value>
        public int DeletedShippingAdressCount
        {
            get { return _deletedShippingAdressCount; }
        }
        #endregion

        #region Product packaging

        /// <summary>
        /// Gets the deleted product packaging count.
        /// </summary>
        /// <value>The product packaging count.</value>
        public int DeleteProductPackagingCount
        {
            get { return _deleteProductPackagingCount; }
        }
        #endregion

        #region Delivery Status

        /// <summary>
        /// Gets the upload order progress states count.
        /// </summary>
        /// <value>The upload count.</value>
        public int UploadOrderProgressStatesCount
        {
            get { return _uploadOrderProgressStatesCount; }
        }


        /// <summary>
        /// Gets the order progress states count.
        /// </summary>
        /// <value>The upload count.</value>
        public int OrderProgressStatesCount
        {
            get { return _orderProgressStatesCount; }
        }

        /// <summary>
        /// Gets the order progress states count with predicate.
        /// </summary>
        /// <param name="updateOnly">if set to <c>true</c> [update only].</param>
        /// <param name="predicate">The predicate.</param>
        public int OrderProgressStatesCountWithPredicate(bool updateOnly, IITCCritere predicate = null)
        {
            // Unlike OrderProgressStatesCount, this runs a new query on every call. It can reflect
            // changes made after construction and takes any filter. A null predicate is passed
            // straight through to the helper.
            return WinCRUDServices.Helpers.Misc.OrdersProgressStateToUpdateCount(OxSecurityPrincipal.Principal.Identity, updateOnly, predicate);
        }

        #endregion

        #region Upload Orders

        /// <summary>
        /// Gets the count of order to upload
        /// </summary>
        /// <value>Count of order to upload</value>
        public int OrdersCount
        {
            get { return _ordersCount; }
        }


        /// <summary>
        /// Gets the count of orders to update.
        /// </summary>
        public int OrderToUpdateCounts()
        {
            // This queries the current pending orders each time it is called, while OrdersCount
            // returns the value captured at construction. The two can differ after an upload.
            return WinCRUDServices.Helpers.Misc.OrdersToUpdateCount(OxSecurityPrincipal.Principal.Identity);
        }

        #endregion

        #region product linked item

        /// <summary>
        /// Gets the Product linked item count.
        /// </summary>
        /// <value>The Product Linked Item count.</value>
        public int ProductLinkedItemCount
        {
            get { return _uploadProductLinkedItemToUpdateCount; }
        }


        /// <summary>
        /// Gets the delete Product Linked Item count.
        /// </summary>
        /// <value> The delete Product Linked Item count.</value>
        public int DeleteProductLinkedItemCount
        {
            get { return _deleteProductLinkedItemCount; }
        }
        #endregion

        #region  Customer sales rep

        /// <summary>
        /// Gets the upload sales rep count.
        /// </summary>
        /// <value>The upload sales rep count.</value>
        public int UploadSalesRepCount
        {
            get { return _uploadSalesRepCount; }
        }


        /// <summary>
        /// Gets the sales rep count.
        /// </summary>
        /// <value>The sales rep count.</value>
        public int SalesRepCount
        {
            get { return _salesRepCount; }
        }


        /// <summary>
        /// Gets the delete sales rep count.
        /// </summary>
        /// <value> The delete sales rep count.</value>
        public int DeleteSalesRepCount
        {
            get { return _deleteSalesRepCount; }
        }
        #endregion

        #region User Product Packaging Pirce

        /// <summary>
        /// Gets the user product packaging pirce count.
        /// </summary>
        /// <value>The user product packaging price count.</value>
        public int UserProductPackagingPriceCount
        {
            get { return _userProductPackagingPriceCount; }
        }


        /// <summary>
        /// Gets the delete user product packaging price count.
        /// </summary>
        /// <value> The delete user product packaging price count.</value>
        public int DeleteUserProductPackagingPriceCount
        {
            get { return _deleteUserProductPackagingPriceCount; }
        }
        #endregion

        #region Product Tax Class

        /// <summary>
        /// Gets the product taxe class count.
        /// </summary>
        /// <value>The Product tax class count.</value>
        public int ProductTaxClassCount
        {
            get { return _productTaxClassCount; }
        }


        /// <summary>
        /// Gets the tax engine to update.
        /// </summary>
        /// <value>The tax engine to update.</value>
        public int TaxEngineToUpdate
        {
            get { return _taxEngineToUpdate; }
        }


        /// <summary>
        /// Gets the Upoad product tax class count.
        /// </summary>
        /// <value>The Product tax class count.</value>
        public int UploadProductTaxClassCount
        {
            get { return _uploadProductTaxClassCount; }
        }
        #endregion

        #region User Tax Class

        /// <summary>
        /// Gets the user taxe class count.
        /// </summary>
        /// <value>The user tax class count.</value>
        public int UserTaxClassCount
        {
            get { return _userTaxClassCount; }
        }


        /// <summary>
        /// Gets the Upoad user tax class count.
        /// </summary>
        /// <value>The user tax class count.</value>
        public int UploadUserTaxClassCount
        {
            get { return _uploadUserTaxClassCount; }
        }
        #endregion

        #region Taxes Rates

        /// <summary>
        /// Gets the tax rates count.
        /// </summary>
        /// <value>The tax rates count.</value>
        public int TaxRatesCount
        {
            get { return _taxRatesCount; }
        }


        /// <summary>
        /// Gets the upload tax rates count.
        /// </summary>
        /// <value>The tax rates count.</value>
        public int UploadTaxRatesCount
        {
            get { return _uploadTaxRatesCount; }
        }
        #endregion

        #region Tax Rules

        /// <summary>
        /// Gets the tax rules count.
        /// </summary>
        /// <value>The tax rules count .</value>
        public int TaxRulesCount
        {
            get { return _taxRulesCount; }
        }

        /// <summary>
        /// Gets the upload tax rules count.
        /// </summary>
        /// <value>The tax rules count.</value>
        public int UploadTaxRulesCount
        {
            get { return _uploadTaxRulesCount; }
        }
        #endregion

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="UploadingData"/> class.
        /// </summary>
        /// <param name="Scheduler">if set to <c>true</c> [scheduler].</param>
        public UploadingData(bool Scheduler)
        {
            // The scheduler flag is stored for the whole lifetime of the instance. All the pending
            // counts have already been read by the field initializers before this body runs.
            _scheduler = Scheduler;
            // The accumulated upload time starts at zero. The summaries only add timing lines once
            // it becomes non-zero.
            _uploadTime = 0;
        }

        #region Public Methodes

        /// <summary>
        /// Formats all product results.
        /// </summary>
        /// <param name="all">if set to <c>true</c> [all].</param>
        /// <param name="includeProcessTime">if set to <c>true</c> the process time is appended.</param>
        public string FormatAllProductResults(bool all = false, bool includeProcessTime = true)
        {
            // The product summary always starts with the product line, because
            // FormatResultProducts never returns an empty message. Every later section is added
            // only when its formatter returns a non-empty string, so sections with a zero counter
            // leave no blank line. The order of the blocks below is the order in which the lines
            // appear to the user.
            string lResultString = FormatResultProducts();

            string lRelatedItems = FormatResultRelatedItems();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedRelatedItems();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultRelatedItemOf();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedRelatedItemOf();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultLowEndItems();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedLowEndItems();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultHigherEndItems();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedHigherEndItems();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultFacets();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedFacets();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultRemoteURL();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultBundles();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultUploadedDiscountRules(all);
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedDiscountRulesPerProductPrice();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultUploadedProductPackaging();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedProductPackaging();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedProductLinkedItem();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultUploadedProductLinkedItem();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultProductAttributes();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            // This line is only added when TaxEngineToUpdate is non-zero and the preceding product
            // attributes section produced text. It is not a section formatter of its own, so it
            // does not replace lRelatedItems.
            if (TaxEngineToUpdate != 0)
            {
                if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                    lResultString = lResultString + "\n" + SR.TaxEngineToUpdate;
            }

            lRelatedItems = FormatResultUploadedProductTaxClasses();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultUploadedUserTaxClasses();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultUploadedTaxRates();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultUploadedTaxRules();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            // Sections are joined with "\n", but the timing lines use "\r\n". A caller that splits
            // the message into lines has to accept both forms.
            if (includeProcessTime)
            {
                // When UploadTime is zero, neither timing line is written, even if
                // includeProcessTime is true.
                if (UploadTime != 0)
                {
                    // The first timing line is the elapsed time between processStart and
                    // processEnd. The second is the accumulated UploadTime. Each one is skipped on
                    // its own if GetDuration returns a blank string.
                    string lupload = Helpers.Misc.GetDuration(processStart, processEnd);
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(lupload))
                    {
                        lResultString += "\r\n";
                        lResultString += lupload;
                    }
                    lupload = Helpers.Misc.GetDuration(SR.UploadTime, UploadTime);
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(lupload))
                    {
                        lResultString += "\r\n";
                        lResultString += lupload;
                    }
                }
            }

            return lResultString;
        }

        /// <summary>
        /// Formats all user results.
        /// </summary>
        /// <param name="all">if set to <c>true</c> [all].</param>
        /// <param name="includeProcessTime">if set to <c>true</c> the process time is appended.</param>
        public string FormatAllUserResults(bool all = false, bool includeProcessTime = true)
        {
            // The user summary always starts with the users line, because FormatResultUsers falls
            // back to the "no users" message. Later sections are added only when their formatter
            // returns text.
            string lResultString = FormatResultUsers();

            string lRelatedItems = FormatResultUploadedUserAddresses();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;


            // Customer discount rules are reported only when all is false. With all set to true,
            // this section is left out of the user summary, even if rules were uploaded.
            if (!all)
            {
                lRelatedItems = FormatResultCustomerDiscountRules();
                if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                    lResultString = lResultString + "\n" + lRelatedItems;
            }


            lRelatedItems = FormatResultUploadedSalesRep();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultUploadedUserProductPackagingPrice();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedDiscountRules();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedShippingAddresses();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultSyncDiscountRuleComputeMode();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedSalesRepItem();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;

            lRelatedItems = FormatResultDeletedUserProductPackagingPrice();
            if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lRelatedItems) == false)
                lResultString = lResultString + "\n" + lRelatedItems;


            // The timing block matches the one in FormatAllProductResults. It is written only when
            // includeProcessTime is true and UploadTime is non-zero, and each line is preceded by
            // "\r\n".
            if (includeProcessTime)
            {
                if (UploadTime != 0)
                {
                    string lupload = Helpers.Misc.GetDuration(processStart, processEnd);
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(lupload))
                    {
                        lResultString += "\r\n";
                        lResultString += lupload;
                    }
                    lupload = Helpers.Misc.GetDuration(SR.UploadTime, UploadTime);
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(lupload))
                    {
                        lResultString += "\r\n";
                        lResultString += lupload;
                    }
                }
            }

            return lResultString;
        }

        /// <summary>
        /// Formats the result users.
        /// </summary>
        /// <returns>Message.</returns>
        public string FormatResultUsers()
        {
            string lResultString;

            // Only a non-zero uploaded counter gives the "uploaded x of y" message. Zero uploads
            // give the fixed message, whatever _usersCount holds.
            if (_uploadedUsersCount != 0)
                lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.UploadedUsers, _uploadedUsersCount, _usersCount);
            else
                lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.NoUsersUploaded);

            return lResultString;
        }


        /// <summary>
        /// Formats the result customer codes.
        /// </summary>
        /// <returns>Message.</returns>
        public string FormatResultCustomerCodes()
        {
            string lResultString;

            // The second argument is the count taken when this instance was built, not a fresh
            // query. It stays the same even if more codes become pending during the upload.
            if (_uploadedUserCustomerCodesCount != 0)
                lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.UploadedCustomerCodes, _uploadedUserCustomerCodesCount, _userCustomerCodesCount);
            else
                lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.NoUsersUploaded);

            return lResultString;
        }


        /// <summary>
        /// Formats the result images.
        /// </summary>
        /// <returns>Message.</returns>
        public string FormatResultImages()
        {
            string lResultString;

            // The total shown next to the uploaded images is the pending count read when the
            // object was constructed.
            if (_uploadedImagesCount != 0)
                lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.UploadedImages, _uploadedImagesCount, _imagesCount);
            else
                lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.NoImagesToUpload);

            return lResultString;
        }

        /// <summary>
        /// Formats the result products.
        /// </summary>
        /// <returns>Message.</returns>
        public string FormatResultProducts()
        {
            // The result starts as null, so it can hold only the synchronized line when no
            // products were uploaded. In C#, concatenating onto null yields just the appended
            // string.
            string lResultString = null;


            // If both counters are zero, the fixed "no products uploaded" message is used.
            // Otherwise the message has one or two lines.
            if ((_uploadedProductsCount != 0) || (_synchronizedProducts != 0))
            {
                if (_uploadedProductsCount != 0)
                    lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.UploadedProducts, _uploadedProductsCount, _uploadProductsToUpdateCount);
                // The newline is appended only after a non-empty uploaded line. When only
                // synchronized products exist, the message therefore has no leading break. When
                // only uploaded products exist, it ends with a trailing "\n".
                if (IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(lResultString) == false)
                    lResultString = lResultString + "\n";
                if (_synchronizedProducts != 0)
                    lResultString += IxdeNia.Sys.Utils.STRUtils.Format(SR.SynchronizedProducts, _synchronizedProducts, _uploadProductsToUpdateCount);
            }
            else
                lResultString = IxdeNia.Sys.Utils.STRUtils.Format(SR.NoProductsUploaded);

            if (_deletedProductsCount != 0)
                lResultString = (((_uploadedProductsCount != 0) || (_synchronizedProducts != 0)) ? lResultString.TrimEnd('\n') + "\n" : null) + IxdeNia.Sys.Utils.STRUtils.Format(SR.DeletedDataPlugProducts, _deletedProductsCount);

            return lResultString;
        }

        /// <summary>
        /// Formats the result upseling items.
        /// </summary>
        public string FormatResultRelatedItems()
        {
            // Each single-section formatter returns null for a zero counter rather than an empty
            // string. The combined summaries test for this and skip the section.
            return _uploadedRelatedItemsCount != 0 ? STRUtils.Format(SR.UploadedCrossSellItems, _uploadedRelatedItemsCount) : null;
        }


        /// <summary>
        /// Formats the result deleted related items.
        /// </summary>
        public string FormatResultDeletedRelatedItems()
        {
            return _deletedRelatedItemsCount != 0 ? STRUtils.Format(SR.DeletedCrossSellItems, _deletedRelatedItemsCount) : null;
        }

        /// <summary>
        /// This formats the product text attributes uploaded against the pending count captured at
        /// construction. It returns null when nothing was uploaded.
        /// </summary>
        public string FormatResultProductAttributes()
        {
            return _uploadedProductTextAttributesCount != 0 ? STRUtils.Format(SR.UploadedProductAttributes, _uploadedProductTextAttributesCount, _ProductTextAttributesToUpdateCount) : null;
        }


        /// <summary>
        /// Formats the result related item of.
        /// </summary>
        public string FormatResultRelatedItemOf()
        {
            // The related-of items are reported with the up-sell message and show only the
            // uploaded count, with no pending total.
            return _uploadedRelatedItemOfCount != 0 ? STRUtils.Format(SR.UploadedUpSellItems, _uploadedRelatedItemOfCount) : null;
        }


        /// <summary>
        /// Formats the result deleted related item of.
        /// </summary>
        public string FormatResultDeletedRelatedItemOf()
        {
            return _deletedRelatedItemOfCount != 0 ? STRUtils.Format(SR.DeletedRelatedItemsOf, _deletedRelatedItemOfCount) : null;
        }


        /// <summary>
        /// Formats the result facets.
        /// </summary>
        public string FormatResultFacets()
        {
            // The facets message shows the uploaded count against the pending facets count
            // captured at construction. For example, 40 uploaded out of 50 pending gives both
            // numbers to SR.UploadedFacets.
            return _uploadedFacetsCount != 0 ? STRUtils.Format(SR.UploadedFacets, _uploadedFacetsCount, _uploadFacetsItemsToUpdateCount) : null;
        }


        /// <summary>
        /// Formats the result deleted facets.
        /// </summary>
        public string FormatResultDeletedFacets()
        {
            return _deletedFacetsCount != 0 ? STRUtils.Format(SR.DeletedFacets, _deletedFacetsCount) : null;
        }


        /// <summary>
        /// Formats the result remote URL.
        /// </summary>
        public string FormatResultRemoteURL()
        {
            // Remote URL results follow the same pattern: the uploaded count with the pending
            // total, or null when the counter is zero.
            return _uploadedRemoteURLCount != 0 ? STRUtils.Format(SR.UploadedRemoteURL, _uploadedRemoteURLCount, _uploadRemoteURLToUpdateCount) : null;
        }


        /// <summary>
        /// Formats the result higher end items.
        /// </summary>
        public string FormatResultHigherEndItems()
        {
            return _uploadedHigherEndItemsCount != 0 ? STRUtils.Format(SR.UploadedHigherEndItems, _uploadedHigherEndItemsCount) : null;
        }


        /// <summary>
        /// Formats the result deleted higher end items.
        /// </summary>
        public string FormatResultDeletedHigherEndItems()
        {
            return _deletedHigherEndItemsCount != 0 ? STRUtils.Format(SR.DeletedHigherEndItems, _deletedHigherEndItemsCount) : null;
        }


        /// <summary>
        /// Formats the result low end items.
        /// </summary>
        public string FormatResultLowEndItems()
        {
            // The lower-end and higher-end formatters show only the count for this run. They
            // return null when it is zero.
            return _uploadedLowerEndItemsCount != 0 ? STRUtils.Format(SR.UploadedLowerEndItems, _uploadedLowerEndItemsCount) : null;
        }


        /// <summary>
        /// Formats the result deleted low end items.
        /// </summary>
        public string FormatResultDeletedLowEndItems()
        {
            return _deletedLowerEndItemsCount != 0 ? STRUtils.Format(SR.DeletedLowerEndItems, _deletedLowerEndItemsCount) : null;
        }


        /// <summary>
        /// Formats the result bundles.
        /// </summary>
        public string FormatResultBundles()
        {
            // The bundles message pairs the uploaded bundles with the pending bundle products
            // counted at construction.
            return _uploadedBundlesCount != 0 ? STRUtils.Format(SR.UploadedBundles, _uploadedBundlesCount, _uploadBundlesProductsToUpdateCount) : null;
        }

        #endregion
    }
}
