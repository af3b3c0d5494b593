/*
 * Declares the service contracts for reading and writing shop data: products and their prices,
 * attributes, bundles and related items, orders and their logs, tax tables, shipping types, task
 * and SMS queues, users and site properties. Many calls take an IWSIdentity plus either an
 * IITCCritere filter or a data record, and return arrays, ILists or IDataResult wrappers. Many
 * writes come in pairs: a New...StoredProcedure factory builds a parameter object for an identity,
 * and a matching method takes the identity and that object. Some Add, Update and Delete methods
 * take only a data record, with no identity argument.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using Ox.Sys.OxServices.Data;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    #region GetXXXXX Mode
    /// <summary>
    /// Select takes only the identity and no IITCCritere, so the caller cannot narrow the returned
    /// array.
    /// </summary>
    public interface IListShoppingCartPropertiesCRUDService
    {
        IDataShoppingCartProperties[] Select(IWSIdentity identity);
    }
    #endregion

    /// <summary>
    /// The IITCCritere predicate selects the user rows, and the result comes back as an IList
    /// rather than an array.
    /// </summary>
    public interface IListUserCRUDService
    {
        IList<IDataUser> Select(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IListWebPageCRUDService
    {
        /// <summary>
        /// Find wraps the matching pages in an IDataResult instead of returning a bare collection,
        /// so the caller reads both outcome and pages through that wrapper.
        /// </summary>
        IDataResult<IDataWebPage> Find(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IListSitePropertyExCRUDService
    {
        string GetAlternateEmail(IWSIdentity identity);
        /// <summary>
        /// The return type is a nullable byte, so null is a distinct outcome from every mode value
        /// and callers must test HasValue before using it.
        /// </summary>
        byte? GetTaxEngineMode(IWSIdentity identity);
        IList<IDataSitePropertyEx> Select(IWSIdentity identity, IITCCritere predicate);
    }

    /// <summary>
    /// Delete receives only the address record, with no IWSIdentity, while Select takes an identity
    /// and a predicate; that record is the only input Delete has.
    /// </summary>
    public interface IUserAddressesCRUDService
    {
        IDataResult<int> Delete(IDataUserAddresses UserAddresses);

        IDataUserAddresses[] Select(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IListUserPropertiesCRUDService
    {
        IList<IDataUserProperties> Select(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IProductCRUDService
    {
        #region Load
        /// <summary>
        /// Load's only input is a product object, and the loaded product comes back inside
        /// IDataResult.
        /// </summary>
        IDataResult<IDataProductGlobal> Select(IDataProductGlobal product);
        #endregion

        #region Add Mode
        IDataResult<IDataProductGlobal> Add(IDataProductGlobal product);
        #endregion

        #region Update Mode
        /// <summary>
        /// There are two Update overloads: one receives the product before and after the change,
        /// the other only the new state; both return an int inside IDataResult.
        /// </summary>
        IDataResult<int> Update(IDataProductGlobal beforeProduct, IDataProductGlobal afterProduct);
        IDataResult<int> Update(IDataProductGlobal product);
        #endregion

        #region Delete Mode
        IDataResult<int> Delete(IDataProductGlobal product);
        #endregion

        #region ToGenericSProcedure
        /// <summary>
        /// The factories in this region each pair with an execute method by type:
        /// NewUpdateProductStoredProcedure feeds UpdateProductStoredProcedure, the parent factories
        /// feed UpdateParentProductOptions, and NewDuplicateProductStoredProcedure feeds
        /// DuplicateProduct.
        /// </summary>
        IDataProductGlobal NewDataProduct(IWSIdentity identity);
        /// <summary>
        /// Mode is a plain int, not an enum, so the contract does not list the values it accepts.
        /// </summary>
        IUpdateProductStoredProcedure NewUpdateProductStoredProcedure(IWSIdentity identity, IDataProductGlobal product, int Mode);
        IUpdateParentProductStoredProcedure NewUpdateParentProductStoredProcedure(IWSIdentity identity, IDataProductGlobal product);
        /// <summary>
        /// This overload starts from an attribute record instead of a full product; both overloads
        /// return the same parameter type, which UpdateParentProductOptions consumes.
        /// </summary>
        IUpdateParentProductStoredProcedure NewUpdateParentProductStoredProcedure(IWSIdentity identity, IDataProductAttributes productAttributes);
        IDuplicateProductStoredProcedure NewDuplicateProductStoredProcedure(IWSIdentity identity, IDataProductGlobal product, string fieldList);
        /// <summary>
        /// These three execute methods return a bare int rather than IDataResult&lt;int&gt;, unlike
        /// most other writes in this interface.
        /// </summary>
        int UpdateProductStoredProcedure(IWSIdentity identity, IUpdateProductStoredProcedure updateProductOptionStoredProcedure);
        int UpdateParentProductOptions(IWSIdentity identity, IUpdateParentProductStoredProcedure updateParentProductStoredProcedure);
        int DuplicateProduct(IWSIdentity identity, IDuplicateProductStoredProcedure duplicateProductStoredProcedure);
        /// <summary>
        /// productType is nullable, so null is a valid argument distinct from any ProductType
        /// value; both the input and the result use IDataProductHeader.
        /// </summary>
        IDataResult<IDataProductHeader> GetProductByItemSKU(IDataProductHeader dataProduct, ProductType? productType);

        #region UpdateProductQuantityInStockByStockId
        /// <summary>
        /// Everything for the stock update goes to the factory: product id, stock id and a double
        /// quantity, so fractional quantities fit the signature.
        /// </summary>
        IUpdateProductQtyInStockByStockIdStoredProcedure NewUpdateProductQtyInStockByStockIdStoredProcedure(IWSIdentity identity, int productID, int stockID, double quantity);
        /// <summary>
        /// The method returns void, so nothing comes back to the caller except through an
        /// exception.
        /// </summary>
        void UpdateProductQtyInStockByStockIdStoredProcedure(IWSIdentity identity, IUpdateProductQtyInStockByStockIdStoredProcedure updateProductQtyInStockByStockIdStoredProcedure);
        #endregion

        #region PackagingOptions
        /// <summary>
        /// These packaging factories take only the identity, unlike the product factories above,
        /// which also take the product.
        /// </summary>
        IUpdateBundleProductStoredProcedure NewUpdateBundleProductStoredProcedure(IWSIdentity identity);
        IUpdateProductPackagingStoredProcedure NewUpdateProductPackagingStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdateBundleProduct(IWSIdentity identity, IUpdateBundleProductStoredProcedure updateBundleProductStoredProcedure);
        IDataResult<int> UpdateProductPackaging(IWSIdentity identity, IUpdateProductPackagingStoredProcedure updateProductPackagingStoredProcedure);
        #endregion

        #region UpdateDiscountRule
        /// <summary>
        /// There are five discount-rule factories, each matched by parameter type to one Update
        /// method below; the LinkedToPrice object is consumed by UpdateDiscountRuleProduct, whose
        /// name does not repeat that wording.
        /// </summary>
        IUpdateDiscountRuleLinkedToPriceStoredProcedure NewUpdateDiscountRuleLinkedToPriceStoredProcedure(IWSIdentity identity);
        IUpdateDiscountRuleProductCustomerStoredProcedure NewUpdateDiscountRuleProductCustomerStoredProcedure(IWSIdentity identity);
        IUpdateDiscountRuleProductFamilyCustomerStoredProcedure NewUpdateDiscountRuleProductFamilyCustomerStoredProcedure(IWSIdentity identity);
        IUpdateDiscountRuleComputeModeStoredProcedure NewUpdateDiscountRuleComputeModeStoredProcedure(IWSIdentity identity);
        IUpdateDiscountRuleUseStockIDStoredProcedure NewUpdateDiscountRuleUseStockIDStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdateDiscountRuleProduct(IWSIdentity identity, IUpdateDiscountRuleLinkedToPriceStoredProcedure updateDiscountRuleLinkedToPriceStoredProcedure);
        IDataResult<int> UpdateDiscountRuleProductCustomer(IWSIdentity identity, IUpdateDiscountRuleProductCustomerStoredProcedure updateDiscountRuleProductCustomerStoredProcedure);
        IDataResult<int> UpdateDiscountRuleProductFamilyCustomer(IWSIdentity identity, IUpdateDiscountRuleProductFamilyCustomerStoredProcedure updateDiscountRuleProductFamilyCustomerStoredProcedure);
        IDataResult<int> UpdateDiscountRuleComputeMode(IWSIdentity identity, IUpdateDiscountRuleComputeModeStoredProcedure updateDiscountRuleComputeModeStoredProcedure);
        IDataResult<int> UpdateDiscountRuleUseStockID(IWSIdentity identity, IUpdateDiscountRuleUseStockIDStoredProcedure updateDiscountRuleUseStockIDStoredProcedure);
        #endregion

        #region Packaging
        IUpdatePackagingOptionalItemsStoredProcedure NewUpdatePackagingOptionalItemsStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdatePackagingOptionalItems(IWSIdentity identity, IUpdatePackagingOptionalItemsStoredProcedure UpdatePackagingOptionalItemsStoredProcedure);
        #endregion

        #region DeleteProduct
        /// <summary>
        /// This is a parameter-object path for deleting a product; it sits beside the
        /// Delete(IDataProductGlobal) method above, and both return IDataResult&lt;int&gt;.
        /// </summary>
        IDeleteProductStoredProcedure NewDeleteProductStoredProcedure(IWSIdentity identity, IDataProductGlobal product);
        IDataResult<int> DeleteProduct(IWSIdentity identity, IDeleteProductStoredProcedure deleteProductStoredProcedure);
        #endregion

        #region CrossSell, Up-Sell, linked

        /// <summary>
        /// Each Add and Delete here takes a parameter object built by the matching New... factory
        /// declared below. Cross-sell, up-sell and linked items each have single-item Delete and
        /// DeleteAll forms.
        /// </summary>
        IDataResult<int> AddCrossSellItem(IWSIdentity identity, IAddCrossSellItemStoredProcedure addCrossSellItemStoredProcedure);
        IDataResult<int> AddUpSellItem(IWSIdentity identity, IAddUpSellItemStoredProcedure addUpsSellItemStoredProcedure);
        IDataResult<int> AddLinkedItem(IWSIdentity identity, IAddLinkedItemStoredProcedure addLinkedItemStoredProcedure);
        IDataResult<int> DeleteCrossSellItem(IWSIdentity identity, IDeleteCrossSellItemStoredProcedure DeleteCrossSellItemStoredProcedure);
        IDataResult<int> DeleteUpSellItem(IWSIdentity identity, IDeleteUpSellItemStoredProcedure DeleteUpsSellItemStoredProcedure);
        IDataResult<int> DeleteLinkedItem(IWSIdentity identity, IDeleteLinkedItemStoredProcedure DeleteLinkedItemStoredProcedure);
        IDataResult<int> DeleteAllCrossSellItem(IWSIdentity identity, IDeleteAllCrossSellItemStoredProcedure DeleteAllCrossSellItemStoredProcedure);
        IDataResult<int> DeleteAllUpSellItem(IWSIdentity identity, IDeleteAllUpSellItemStoredProcedure DeleteAllUpsSellItemStoredProcedure);
        IDataResult<int> DeleteAllLinkedItem(IWSIdentity identity, IDeleteAllLinkedItemStoredProcedure DeleteAllLinkedItemStoredProcedure);

        IAddCrossSellItemStoredProcedure NewAddCrossSellItemStoredProcedure(IWSIdentity identity);
        IAddLinkedItemStoredProcedure NewAddLinkedItemStoredProcedure(IWSIdentity identity);
        IAddUpSellItemStoredProcedure NewAddUpSellItemStoredProcedure(IWSIdentity identity);
        IDeleteCrossSellItemStoredProcedure NewDeleteCrossSellItemStoredProcedure(IWSIdentity identity);
        IDeleteLinkedItemStoredProcedure NewDeleteLinkedItemStoredProcedure(IWSIdentity identity);
        IDeleteUpSellItemStoredProcedure NewDeleteUpSellItemStoredProcedure(IWSIdentity identity);
        IDeleteAllCrossSellItemStoredProcedure NewDeleteAllCrossSellItemStoredProcedure(IWSIdentity identity);
        IDeleteAllLinkedItemStoredProcedure NewDeleteAllLinkedItemStoredProcedure(IWSIdentity identity);
        IDeleteAllUpSellItemStoredProcedure NewDeleteAllUpSellItemStoredProcedure(IWSIdentity identity);

        /// <summary>
        /// These Update methods take every value directly instead of a parameter object: product
        /// and related product by both SKU and id, a position, and a ValnetiaIdResult passed by
        /// value (no out keyword). They return void.
        /// </summary>
        void UpdateCrossSellItem(IWSIdentity identity, string itemSKU, int productId, string relatedItemSKU, int relatedProductId, ValnetiaIdResult out_Result, int position);
        void UpdateUpSellItem(IWSIdentity identity, string itemSKU, int productId, string relatedItemSKU, int relatedProductId, ValnetiaIdResult out_Result, int position);
        /// <summary>
        /// The linked-item form adds four bool flags and a double quantity beyond the cross-sell
        /// and up-sell forms.
        /// </summary>
        void UpdateLinkedItem(IWSIdentity identity, string itemSKU, int productId, string relatedItemSKU, int relatedProductId, ValnetiaIdResult out_Result, int position, bool compulsory, bool deletable, bool fixedItem, bool offered, double quantity);

        /// <summary>
        /// Same name as the parameter-object overload above; this one is chosen by passing the two
        /// ids and a ValnetiaIdResult.
        /// </summary>
        void DeleteCrossSellItem(IWSIdentity identity, int productId, int relatedProductId, ValnetiaIdResult out_Result);
        /// <summary>
        /// These direct-argument deletes need only the product id and the related id, with no SKU,
        /// plus the same ValnetiaIdResult parameter.
        /// </summary>
        void DeleteLinkedItem(IWSIdentity identity, int productId, int relatedProductId, ValnetiaIdResult out_Result);
        void DeleteUpSellItem(IWSIdentity identity, int productId, int relatedProductId, ValnetiaIdResult out_Result);

        #endregion

        #region CheckFieldBits
        /// <summary>
        /// The factory's object is passed to GetCheckFieldBits, which returns an int inside
        /// IDataResult.
        /// </summary>
        ICheckFieldBitsStoredProcedure NewCheckFieldBitsStoredProcedure(IWSIdentity identity);
        IDataResult<int> GetCheckFieldBits(IWSIdentity identity, ICheckFieldBitsStoredProcedure CheckFieldBitsStoredProcedure);
        #endregion

        #region ProductDeleteAllRelatedItemOf
        /// <summary>
        /// Takes one product id and a ValnetiaIdResult and returns void.
        /// </summary>
        void ProductDeleteAllRelatedItemOf(IWSIdentity identity, int productID, ValnetiaIdResult out_Result);
        #endregion
        
        #endregion
    }

    /// <summary>
    /// Offers single-row Add, Update, Delete and Select on IDataProductPrices, plus list-level
    /// calls that use IDataProductPricesList.
    /// </summary>
    public interface IProductPricesCRUDService
    {
        #region NewProductPriceStrike Mode
        /// <summary>
        /// Returns the list type, the same one that UpdateAll consumes and that the second Select
        /// overload returns.
        /// </summary>
        IDataProductPricesList NewDataProductPriceStrike(IWSIdentity identity);
        #endregion

        #region Add/Update Mode
        IDataResult<int> Add(IDataProductPrices productPrices);
        IDataResult<int> Update(IDataProductPrices productPrices);
        #endregion

        #region Delete Mode
        IDataResult<int> Delete(IDataProductPrices DataProductPrices);
        #endregion

        #region Select Mode
        /// <summary>
        /// The two Select overloads differ in their key: one takes a price record, the other takes
        /// an identity plus a product identifier and returns the list type.
        /// </summary>
        IDataResult<IDataProductPrices> Select(IDataProductPrices productPrices);
        IDataResult<IDataProductPricesList> Select(IWSIdentity identity, IDataIdentifProduct idProduct);
        #endregion

        #region Workflow Mode
        /// <summary>
        /// This whole-list write returns IResult rather than IDataResult, so the return type
        /// carries no count or data.
        /// </summary>
        IResult UpdateAll(IWSIdentity identity, IDataProductPricesList productPriceStrike);
        #endregion
    }

    public interface IProductOptPropertiesCRUDService
    {
        #region NewProductOptProperties Mode
        /// <summary>
        /// Creates a record for the identity; Update accepts the same IDataProductOptProperties
        /// type, and IListProductOptPropertiesCRUDService reads such records back.
        /// </summary>
        IDataProductOptProperties NewDataProductOptProperties(IWSIdentity identity);
        #endregion

        #region Update Mode
        IDataResult<int> Update(IDataProductOptProperties product);
        #endregion
    }

    /// <summary>
    /// Only deletion is offered here; facets are read and counted through
    /// IListProductFacetsCRUDService.
    /// </summary>
    public interface IProductFacetsCRUDService
    {
        IDataResult<int> Delete(IDataProductFacets RelatedProducts);
    }

    /// <summary>
    /// Only deletion is offered here; related products are read and counted through
    /// IListRelatedProductsCRUDService.
    /// </summary>
    public interface IRelatedProductsCRUDService
    {
        IDataResult<int> Delete(IDataRelatedProducts RelatedProducts);
    }


    

    /// <summary>
    /// Attribute records are created with NewDataProductAttributes, written with Update and read as
    /// an array with Select. An attribute record can also seed
    /// NewUpdateParentProductStoredProcedure in IProductCRUDService.
    /// </summary>
    public interface IProductAttributesCRUDService
    {
        #region NewDataProductAttributes Mode
        IDataProductAttributes NewDataProductAttributes(IWSIdentity identity);
        #endregion

        #region From WS

        IDataResult<int> Update(IDataProductAttributes product);

        #endregion

        IDataProductAttributes[] Select(IWSIdentity identity, IITCCritere predicate);
    }

    /// <summary>
    /// A plain property bag holding an int account id and a short value; no service in this file
    /// takes it as a parameter.
    /// </summary>
    public interface IUpdateAdminRestrictedModeStoredProcedure
    {
        int AccountId { get; set; }
        short RestrictedAdmin { get; set; }
    }

    /// <summary>
    /// Gives the full create, read, update and delete set for sales reps; only NewSalesRep and
    /// Select take an identity.
    /// </summary>
    public interface ISalesRepCRUDService
    {
        #region NewSalesRep Mode
        IDataSalesRep NewSalesRep(IWSIdentity identity);
        #endregion

        #region From WS
        IDataSalesRep[] Select(IWSIdentity identity, IITCCritere predicate);
        IDataResult<int> Add(IDataSalesRep salesRep);
        IDataResult<int> Update(IDataSalesRep salesRep);
        IDataResult<int> Delete(IDataSalesRep salesRep);
        #endregion
    }

    /// <summary>
    /// Uses two record shapes: NewOrderExt produces the type that Add takes, and NewOrder produces
    /// the type that Update takes.
    /// </summary>
    public interface IOrderCRUDService
    {
        IDataOrderExt NewOrderExt(IWSIdentity identity);
        IDataOrder NewOrder(IWSIdentity identity);
        IDataResult<int> Update(IDataOrder Order);
        IDataResult<int> Add(IDataOrderExt order);

        #region ValidateOrder
        /// <summary>
        /// ValidateOrder and InsertBundleContentInOrder follow the factory-then-execute pairing,
        /// and each returns an int inside IDataResult.
        /// </summary>
        IUpdateOrderValidateStoredProcedure NewUpdateOrderValidateStoredProcedure(IWSIdentity identity);
        IDataResult<int> ValidateOrder(IWSIdentity identity, IUpdateOrderValidateStoredProcedure updateOrderValidateStoredProcedure);
        #endregion

        #region InsertBundleContentInOrder
        IInsertBundleContentInOrdersStoredProcedure NewInsertBundleContentInOrdersStoredProcedure(IWSIdentity identity);
        IDataResult<int> InsertBundleContentInOrder(IWSIdentity identity, IInsertBundleContentInOrdersStoredProcedure insertBundleContentInOrdersStoredProcedure);
        #endregion

    }

    public interface IListQuotationCRUDService
    {
        /// <summary>
        /// The bool OrderDesc is passed along with the predicate, and the results use the same
        /// IDataOrder type as IOrderCRUDService.
        /// </summary>
        IList<IDataOrder> Select(IWSIdentity identity, IITCCritere predicate, bool OrderDesc);
    }

    /// <summary>
    /// No method on this service takes an IWSIdentity; a status name can be looked up from its int
    /// code.
    /// </summary>
    public interface IListOrderStatusCRUDService
    {
        IDataOrderStatus NewDataOrderStatus();
        IList<IDataOrderStatus> Select(IITCCritere predicate);
        string GetOrderStatusNameFromOrderStatusCode(int orderStatusCode);
    }

    public interface IListOrderProgressStateLogCRUDService
    {
        IDataOrderProgressStateLog[] Select(IWSIdentity identity, IITCCritere predicate);
        /// <summary>
        /// Returns an untyped DataTable instead of the array that Select returns, and filters by a
        /// start and end DateTime rather than a predicate.
        /// </summary>
        DataTable SelectOrdersFormLatestProgressState(IWSIdentity identity, DateTime startDate, DateTime endDate);
        /// <summary>
        /// Count takes the same arguments as Select, so one predicate serves both.
        /// </summary>
        int Count(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IListQuotationHeaderCRUDService
    {
        /// <summary>
        /// Count takes the same identity and predicate as Select, without the OrderDesc flag.
        /// </summary>
        int Count(IWSIdentity identity, IITCCritere predicate);
        IDataOrderHeader[] Select(IWSIdentity identity, IITCCritere predicate, bool OrderDesc);
    }

    public interface IListOrderTaxDetailCRUDService
    {
        IDataOrderTaxDetail[] Select(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IOrderDetailCRUDService
    {
        /// <summary>
        /// Update returns the detail record itself inside IDataResult, not an int.
        /// </summary>
        IDataResult<IDataOrderDetail> Update(IDataOrderDetail OrderDetail);
    }

    /// <summary>
    /// Log entries are created, read, added and deleted here; the attachment helpers write a stream
    /// to a named file and turn names into a URL or a relative path, all as strings.
    /// </summary>
    public interface IOrderProgressStateLogCRUDService
    {
        IDataResult<int> Add(IDataOrderProgressStateLog OrderProgressStateLog);
        IDataResult<int> Delete(IDataOrderProgressStateLog OrderProgressStateLog);
        IDataOrderProgressStateLog NewOrderProgressStateLog(IWSIdentity identity);
        IDataResult<IDataOrderProgressStateLog> Select(IDataOrderProgressStateLog OrderProgressStateLog);
        /// <summary>
        /// Takes no identity, unlike GetFileAttachmentUrl, and returns a string.
        /// </summary>
        string WriteFileAttachment(int OrderId, IBinStreamObject attachment, string FileAttchmentName);
        string GetFileAttachmentUrl(IWSIdentity identity, int OrderId, string attachedFile);
        string GetRelativePath(string fileAttachmentName);
    }

    #region ProductList
    public interface IListProductCRUDService
    {
        IList<IDataProductGlobal> Select(IWSIdentity identity, IITCCritere predicate);
        /// <summary>
        /// Returns a plain int for the identity, outside any IDataResult.
        /// </summary>
        int GetMaxLengthUpdateQuantity(IWSIdentity identity);
    }

    public interface IListProductBundlesCRUDService
    {
        /// <summary>
        /// Count takes the same arguments as Select, so one predicate serves both.
        /// </summary>
        int Count(IWSIdentity identity, IITCCritere predicate);
        IDataProductBundles[] Select(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IProductBundlesCRUDService
    {
        /// <summary>
        /// Answers with a bool for a predicate instead of returning rows.
        /// </summary>
        bool IsProductBundled(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IListProductOptPropertiesCRUDService
    {
        IDataProductOptProperties[] Select(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IListProductFacetsCRUDService
    {
        /// <summary>
        /// Count and Select take identical arguments.
        /// </summary>
        int Count(IWSIdentity identity, IITCCritere predicate);
        IDataProductFacets[] Select(IWSIdentity identity, IITCCritere predicate);
    }

    public interface IListRelatedProductsCRUDService
    {
        /// <summary>
        /// Count and Select take identical arguments.
        /// </summary>
        int Count(IWSIdentity identity, IITCCritere predicate);
        IDataRelatedProducts[] Select(IWSIdentity identity, IITCCritere predicate);
    }

    #endregion

    /// <summary>
    /// Combines header listing with a product-option path: NewProductStoredProcedure feeds
    /// CreateProductOption, which returns the resulting headers as an array inside IDataResult.
    /// </summary>
    public interface IListProductHeaderCRUDService
    {
        IDataProductHeader[] Select(IWSIdentity identity, IITCCritere predicate, bool orderDesc);
        int Count(IWSIdentity identity, IITCCritere predicate);
        
        IDataResult<IDataProductHeader[]> CreateProductOption(IWSIdentity identity, IProductStoredProcedure productStoredProcedure);
        IProductStoredProcedure NewProductStoredProcedure(IWSIdentity identity);
        /// <summary>
        /// The factory takes a linked product id and a parent id; its object feeds
        /// FindProductOptionFromWSStoredProcedure, which returns an int inside IDataResult.
        /// </summary>
        IFindProductOptionFromWSStoredProcedure NewFindProductOptionFromWSStoredProcedure(IWSIdentity identity, int linkedProductID, int parentID);

        IDataResult<int> FindProductOptionFromWSStoredProcedure(IWSIdentity identity, IFindProductOptionFromWSStoredProcedure findProductOptionFromWSStoredProcedure);
    }

    #region TASKQUEUE
    /// <summary>
    /// Queue entries are created with NewTaskQueue, stored with Add and read with Select; the file
    /// helpers work by file name alone.
    /// </summary>
    public interface ITaskQueueCRUDService
    {
        #region Add
        IDataResult<int> Add(IDataTaskQueue taskQueue);

        #endregion

        #region Newxxxx
        IDataTaskQueue NewTaskQueue(IWSIdentity identity);
        #endregion

        #region Read access
        //Provides an internal path (but relative) for other remote function access via http Download
        string GetRelativePath(string fileName);
        /// <summary>
        /// Writes the stream under fileName and returns a string inside IDataResult; neither this
        /// method nor GetLogErrors takes an identity.
        /// </summary>
        IDataResult<string> WriteFileStrBytes(IBinStreamObject strBytes, string fileName);
        IDataTaskQueue[] Select(IWSIdentity identity, IITCCritere predicate);
        #endregion

        #region Read content file
        /// <summary>
        /// Takes only a file name and returns a string inside IDataResult.
        /// </summary>
        IDataResult<string> GetLogErrors(string fileName);
        #endregion
    }
    #endregion

    #region SMS Queue
    public interface ISMSQueueCRUDService
    {
        /// <summary>
        /// Add returns the record inside IDataResult rather than an int; its parameter is named
        /// EmailQueue and typed IDataSMSQueue.
        /// </summary>
        IDataResult<IDataSMSQueue> Add(IDataSMSQueue EmailQueue);

        IDataSMSQueue NewSMSQueue(IWSIdentity identity);
    }
    #endregion

    #region TaxClasses
    public interface ITaxClassesCRUDService
    {
        /// <summary>
        /// Select sits beside three factory-and-execute pairs: update, delete and tax engine mode.
        /// </summary>
        IDataTaxClasses[] Select(IWSIdentity identity, IITCCritere predicate);

        #region UpdateTaxClasses
        IUpdateTaxClassesStoredProcedure NewUpdateTaxClassesStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdateTaxClasses(IWSIdentity identity, IUpdateTaxClassesStoredProcedure updateTaxClassesStoredProcedure);
        #endregion

        #region DeleteTaxClasses
        IDeleteTaxClassesStoredProcedure NewDeleteTaxClassesStoredProcedure(IWSIdentity identity);
        IDataResult<int> DeleteTaxClasses(IWSIdentity identity, IDeleteTaxClassesStoredProcedure deleteTaxClassesStoredProcedure);
        #endregion

        #region UpdateTaxEngineMode
        /// <summary>
        /// This factory returns IUpdateTaxEngineStoredProcedure, without Mode in the type name.
        /// IListSitePropertyExCRUDService.GetTaxEngineMode reads the mode back as a nullable byte.
        /// </summary>
        IUpdateTaxEngineStoredProcedure NewUpdateTaxEngineModeStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdateTaxEngineMode(IWSIdentity identity, IUpdateTaxEngineStoredProcedure updateTaxEngineStoredProcedure);
        #endregion
    }
    #endregion

    #region TaxRules
    public interface ITaxRulesCRUDService
    {
        /// <summary>
        /// This service has the same shape as ITaxClassesCRUDService without the engine-mode pair:
        /// a Select, an update pair and a delete pair.
        /// </summary>
        IDataTaxRules[] Select(IWSIdentity identity, IITCCritere predicate);

        #region UpdateTaxRules
        IUpdateTaxRulesStoredProcedure NewUpdateTaxRulesStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdateTaxRules(IWSIdentity identity, IUpdateTaxRulesStoredProcedure updateTaxRulesStoredProcedure);
        #endregion

        #region DeleteTaxRules
        IDeleteTaxRulesStoredProcedure NewDeleteTaxRulesStoredProcedure(IWSIdentity identity);
        IDataResult<int> DeleteTaxRules(IWSIdentity identity, IDeleteTaxRulesStoredProcedure deleteTaxRulesStoredProcedure);
        #endregion
    }
    #endregion

    #region TaxRates_nd
    public interface IListTaxRateCRUDService
    {
        /// <summary>
        /// Returns IDataTaxRate, a different element type from the IDataTaxRates used by
        /// ITaxRatesCRUDService.
        /// </summary>
        IDataTaxRate[] Select(IWSIdentity identity, IITCCritere predicate);
    }
    #endregion

    #region TaxRates
    public interface ITaxRatesCRUDService
    {
        /// <summary>
        /// Select sits beside an update pair and a delete pair, each returning an int inside
        /// IDataResult.
        /// </summary>
        IDataTaxRates[] Select(IWSIdentity identity, IITCCritere predicate);

        #region Update
        IUpdateTaxRatesStoredProcedure NewUpdateTaxRatesStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdateTaxRates(IWSIdentity identity, IUpdateTaxRatesStoredProcedure updateTaxRatesStoredProcedure);
        #endregion

        #region Delete
        IDeleteTaxRatesStoredProcedure NewDeleteTaxRatesStoredProcedure(IWSIdentity identity);
        IDataResult<int> DeleteTaxRates(IWSIdentity identity, IDeleteTaxRatesStoredProcedure deleteTaxRatesStoredProcedure);
        #endregion
    }
    #endregion

    #region ShippingType
    public interface IListShippingTypeCRUDService
    {
        /// <summary>
        /// This Select has the same signature and element type as IShippingTypeCRUDService.Select.
        /// </summary>
        IDataShippingType[] Select(IWSIdentity identity, IITCCritere predicate);
    }
    #endregion

    #region ShippingType
    public interface IShippingTypeCRUDService
    {
        /// <summary>
        /// Add, Update and Delete take only the record, while NewShippingType and Select take an
        /// identity.
        /// </summary>
        IDataShippingType NewShippingType(IWSIdentity identity);

        IDataShippingType[] Select(IWSIdentity identity, IITCCritere predicate);

        IDataResult<int> Add(IDataShippingType Shipping);

        IDataResult<int> Update(IDataShippingType Shipping);

        IDataResult<int> Delete(IDataShippingType Shipping);
    }
    #endregion
}
