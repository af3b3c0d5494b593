using System.Collections.Generic;

using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Entity.Services;
using Ox.ProxyApplicationServices.Configuration;

namespace Ox.ProxyApplicationServices.Services
{
    /// <summary>
    /// Proxy implementation of IProductApplicationService, registered for that interface through
    /// the attribute. No method does any local work: each forwards the caller's identity and its
    /// argument to the remote web method named by the string literal, and returns what comes back.
    /// The string must match the remote method name exactly, so renaming a C# method must never
    /// change the literal.
    /// </summary>
    [OxRegistryApplicationService(typeof(IProductApplicationService))]
    sealed class ProxyProductApplicationService : BaseProxyApplicationService, IProductApplicationService
    {
        #region IProductApplicationService Membres

        /// <summary>
        /// Entry point to add a new product in catalog.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductAdd(IWSIdentity identity, IProductEntity product)
        {
            // Operations that return a plain integer (an id or a row count) read the reply as
            // ValnetiaIdResult. That type can be returned directly as IDataResult<int>, so no copy
            // step is needed.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductAdd", identity, product);
        }

        public IDataResult<IProductIdEntity> ProductV2Add(IWSIdentity identity, IProductEntity product)
        {
            // The reply is read into the concrete DataResultService<ProductIdEntity> and then
            // copied by CopyAndCast into a result typed on the interface. Reading straight into an
            // interface-typed result would give the call no concrete type to build. The same read,
            // cast and copy pattern is used by every method that returns an entity.
            return DataResultService<ProductIdEntity>.CopyAndCast<ProductIdEntity, IProductIdEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductIdEntity>, IProductEntity>(this, "ProductV2Add", identity, product));
        }

        /// <summary>
        /// Entry point to duplicate a new product in catalog.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity</param>
        /// <returns>The ID of the new product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDuplicate(IWSIdentity identity, IProductEntity product)
        {
            // Returns the id of the new copy, not the id of the product passed in.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductDuplicate", identity, product);
        }
        
        /// <summary>
        /// Entry point to import a new product in catalog. versioning of the product is not reset.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity</param>
        /// <returns>The ID of new product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductImport(IWSIdentity identity, IProductEntity product)
        {
            // Unlike ProductAdd, import keeps the product's versioning, as the summary says. Both
            // paths share the same argument and result types, so only the web method name decides
            // which behaviour runs.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductImport", identity, product);
        }

        /// <summary>
        /// Entry point to import a new product in catalog. versioning of the product is not reset.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity</param>
        /// <returns>The ID of new product in database, 0 if a SQL error occured</returns>
        public IDataResult<IProductIdEntity> ProductV2Import(IWSIdentity identity, IProductEntity product)
        {
            // This is the V2 form of ProductImport. It returns a product id entity in place of a
            // bare integer, using the same copy pattern as ProductV2Add.
            return DataResultService<ProductIdEntity>.CopyAndCast<ProductIdEntity, IProductIdEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductIdEntity>, IProductEntity>(this, "ProductV2Import", identity, product));
        }

        /// <summary>
        /// Entry point to update an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdate(IWSIdentity identity, IProductEntity product)
        {
            // The integer here is a count of affected rows, not an id, although the reply type is
            // the same ValnetiaIdResult.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdate", identity, product);
        }

        /// <summary>
        /// Entry point to delete an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID field filled</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductDelete(IWSIdentity identity, IProductIdEntity product)
        {
            // Takes only the id entity, so the caller needs nothing beyond the product id to
            // delete.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductIdEntity>(this, "ProductDelete", identity, product);
        }

        /// <summary>
        /// Entry point to get an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID field filled</param>
        /// <returns>return importantFileds of product only</returns>
        public IDataResult<IProductEntity> ProductGet(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGet", identity, product));
        }

        /// <summary>
        /// Entry point to get an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID field filled</param>
        /// <returns>return the product</returns>
        public IDataResult<IProductEntity> ProductGetQuantityInStock(IWSIdentity identity, IProductIdEntity product)
        {
            // This sends the same remote method name as ProductGet, so the result carries whatever
            // fields ProductGet returns.
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGet", identity, product));
        }
        #region new attributes for V11.5
        /// <summary>
        /// Entry point to update categories of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only categories</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateCategories(IWSIdentity identity, IProductEntity product)
        {
            // The partial update methods that follow all send the whole product entity. Which
            // fields the remote side reads is decided by the web method name, as the param
            // descriptions state.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateCategories", identity, product);
        }

        /// <summary>
        /// Entry point to update all prices of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only prices</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateAllPrices(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateAllPrices", identity, product);
        }

        /// <summary>
        /// Entry point to update availability field of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only availability</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateAvailability(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateAvailability", identity, product);
        }

        /// <summary>
        /// Entry point to update Brand of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only brand</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateBrand(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateBrand", identity, product);
        }

        /// <summary>
        /// Entry point to update Descriptions of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only descriptions</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateDescriptions(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateDescriptions", identity, product);
        }

        /// <summary>
        /// Entry point to update Handling of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only handling</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateHandling(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateHandling", identity, product);
        }

        /// <summary>
        /// Entry point to update Images file names of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only image file names</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateImagesFileName(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateImagesFileName", identity, product);
        }

        /// <summary>
        /// Entry point to update itemInStock field of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only itemInStock</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateItemInStock(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateItemInStock", identity, product);
        }

        /// <summary>
        /// Entry point to update Long description of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only long description</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateLongDescription(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateLongDescription", identity, product);
        }

        /// <summary>
        /// Entry point to update price of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only price</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdatePrice(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdatePrice", identity, product);
        }

        /// <summary>
        /// Entry point to update price1 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only price</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdatePrice1(IWSIdentity identity, IProductEntity product)
        {
            // Price1 to Price4 are separate remote methods, one per price slot. Each must keep its
            // own literal, because they share identical signatures and a copy-paste slip would
            // compile without error.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdatePrice1", identity, product);
        }

        /// <summary>
        /// Entry point to update price2 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only price</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdatePrice2(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdatePrice2", identity, product);
        }

        /// <summary>
        /// Entry point to update price3 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only price</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdatePrice3(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdatePrice3", identity, product);
        }

        /// <summary>
        /// Entry point to update price4 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only price</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdatePrice4(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdatePrice4", identity, product);
        }


        /// <summary>
        /// Entry point to update quantity in stock of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only quantity in stock</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateQuantityInStock(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateQuantityInStock", identity, product);
        }

        /// <summary>
        /// Entry point to update quantity reorder of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only quantity reorder</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateQuantityReorder(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateQuantityReorder", identity, product);
        }

        /// <summary>
        /// Entry point to update SEO Properties of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only SEO properties</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateSEOProperties(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateSEOProperties", identity, product);
        }

        /// <summary>
        /// Entry point to update ShipPrice of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only ShipPrice</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateShipPrice(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateShipPrice", identity, product);
        }

        /// <summary>
        /// Entry point to update TaxRate of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only TaxRate</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateTaxRate(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateTaxRate", identity, product);
        }

        /// <summary>
        /// Entry point to update Weights and Dimensions of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only Weight and Dimensions</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateWeightAndDimensions(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateWeightAndDimensions", identity, product);
        }

        /// <summary>
        /// Entry point to update Language of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only language</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateLanguage(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateLanguage", identity, product);
        }

        /// <summary>
        /// Entry point to update Name of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only Name</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateName(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateName", identity, product);
        }

        /// <summary>
        /// Entry point to update SKU of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only itemCode</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateItemCode(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateItemCode", identity, product);
        }


        /// <summary>
        /// Entry point to get categories of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include categories of product</returns>
        public IDataResult<IProductEntity> ProductGetCategories(IWSIdentity identity, IProductIdEntity product)
        {
            // The partial get methods that follow expect productID and LanguageID to be set, with
            // PreviewMode optional. The returned entity includes only the field group named by the
            // method.
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetCategories", identity, product));
        }

        /// <summary>
        /// Entry point to get all Prices of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include prices of product</returns>
        public IDataResult<IProductEntity> ProductGetAllPrices(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetAllPrices", identity, product));
        }

        /// <summary>
        /// Entry point to reset fields of products in catalog
        /// </summary>
        public IDataResult<int> ProductResetFields(IWSIdentity identity, IProductResetFieldsEntity productResetFields)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductResetFieldsEntity>(this, "ProductResetFields", identity, productResetFields);
        }

        /// <summary>
        /// Entry point to get the items related to a product
        /// </summary>
        public IDataResult<IProductRelatedItemsEntity> ProductGetRelatedItems(IWSIdentity identity, IProductItemSKULanguageIdEntity productItemSKULanguageIdEntity)
        {
            return DataResultService<ProductRelatedItemsEntity>.CopyAndCast<ProductRelatedItemsEntity, IProductRelatedItemsEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductRelatedItemsEntity>, IProductItemSKULanguageIdEntity>(this, "ProductGetRelatedItems", identity, productItemSKULanguageIdEntity));
        }

        /// <summary>
        /// Entry point to get availability of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include availability of product</returns>
        public IDataResult<IProductEntity> ProductGetAvailability(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetAvailability", identity, product));
        }

        /// <summary>
        /// Entry point to get Brand of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include brand of product</returns>
        public IDataResult<IProductEntity> ProductGetBrand(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetBrand", identity, product));
        }

        /// <summary>
        /// Entry point to get Descriptions of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include descriptions of product</returns>
        public IDataResult<IProductEntity> ProductGetDescriptions(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetDescriptions", identity, product));
        }

        /// <summary>
        /// Entry point to get Handling of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include handling of product</returns>
        public IDataResult<IProductEntity> ProductGetHandling(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetHandling", identity, product));
        }

        /// <summary>
        /// Entry point to get image file names of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include image file names of product</returns>
        public IDataResult<IProductEntity> ProductGetImageFilesName(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetImageFilesName", identity, product));
        }

        /// <summary>
        /// Entry point to get additional image list of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="productKey">The product key entity</param>
        /// <returns>include additional imge list of product</returns>
        public IDataResult<IProductImageListEntity> ProductGetAdditionalImageList(IWSIdentity identity, IProductKeyEntity productKey)
        {
            // This call takes a product key entity instead of an id entity. It returns an image
            // list entity, copied to its interface like the other reads.
            return DataResultService<IProductImageListEntity>.CopyAndCast<ProductImageListEntity, IProductImageListEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductImageListEntity>, IProductKeyEntity>(this, "ProductGetAdditionalImageList", identity, productKey));
        }

        /// <summary>
        /// Entry point to get itemCode of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include itemCode of product</returns>
        public IDataResult<IProductEntity> ProductGetItemCode(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetItemCode", identity, product));
        }

        /// <summary>
        /// Entry point to get prices of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include prices of product</returns>
        public IDataResult<IProductEntity> ProductGetPrice(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetPrice", identity, product));
        }

        /// <summary>
        /// Entry point to get price1 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include price1 of product</returns>
        public IDataResult<IProductEntity> ProductGetPrice1(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetPrice1", identity, product));
        }

        /// <summary>
        /// Entry point to get price2 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include price2 of product</returns>
        public IDataResult<IProductEntity> ProductGetPrice2(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetPrice2", identity, product));
        }

        /// <summary>
        /// Entry point to get price3 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include price3 of product</returns>
        public IDataResult<IProductEntity> ProductGetPrice3(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetPrice3", identity, product));
        }

        /// <summary>
        /// Entry point to get price4 of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include price4 of product</returns>
        public IDataResult<IProductEntity> ProductGetPrice4(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetPrice4", identity, product));
        }

        /// <summary>
        /// Entry point to get quantityReorder of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include quantityReorder of product</returns>
        public IDataResult<IProductEntity> ProductGetQuantityReorder(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetQuantityReorder", identity, product));
        }

        /// <summary>
        /// Entry point to get SEO Properties of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include SEO Properties of product</returns>
        public IDataResult<IProductEntity> ProductGetSEOProperties(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetSEOProperties", identity, product));
        }

        /// <summary>
        /// Entry point to get ShipPrice of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include ShipPrice of product</returns>
        public IDataResult<IProductEntity> ProductGetShipPrice(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetShipPrice", identity, product));
        }

        /// <summary>
        /// Entry point to get TaxRate of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include TaxRate of product</returns>
        public IDataResult<IProductEntity> ProductGetTaxRate(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetTaxRate", identity, product));
        }

        /// <summary>
        /// Entry point to get Weight&Dimensions of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include Weight & Dimensions of product</returns>
        public IDataResult<IProductEntity> ProductGetWeightAndDimensions(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetWeightAndDimensions", identity, product));
        }

        /// <summary>
        /// Entry point to get language of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include language of product</returns>
        public IDataResult<IProductEntity> ProductGetLanguage(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetLanguage", identity, product));
        }

        /// <summary>
        /// Entry point to get name of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include name of product</returns>
        public IDataResult<IProductEntity> ProductGetName(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetName", identity, product));
        }

        /// <summary>
        /// Entry point to get item in stock of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include item in stock of product</returns>
        public IDataResult<IProductEntity> ProductGetItemInStock(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetItemInStock", identity, product));
        }

        /// <summary>
        /// Entry point to get ecoTax of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include ecoTax of product</returns>
        public IDataResult<IProductEntity> ProductGetEcotaxTI(IWSIdentity identity, IProductIdEntity product)
        {
            // The remote name is spelled "ProductGetEcoTaxTI", with a capital T in Tax, while the
            // C# method is ProductGetEcotaxTI. The literal has to keep the remote spelling.
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetEcoTaxTI", identity, product));
        }

        /// <summary>
        /// Entry point to get EAN code of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include EAN code of product</returns>
        public IDataResult<IProductEntity> ProductGetEANCode(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetEANCode", identity, product));
        }

        /// <summary>
        /// Entry point to get item condition of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include item condition of product</returns>
        public IDataResult<IProductEntity> ProductGetItemCondition(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetItemCondition", identity, product));
        }

        /// <summary>
        /// Entry point to get guarantee of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include guarantee of product</returns>
        public IDataResult<IProductEntity> ProductGetGuarantee(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetGuarantee", identity, product));
        }

        /// <summary>
        /// Entry point to get units for sales of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include units for sales of product</returns>
        public IDataResult<IProductEntity> ProductGetUnitsForSale(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetUnitsForSale", identity, product));
        }

        /// <summary>
        /// Entry point to get cost of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include cost of product</returns>
        public IDataResult<IProductEntity> ProductGetCost(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetCost", identity, product));
        }

        /// <summary>
        /// Entry point to get DiscountGridCode of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only productID, LanguageID fields filled, optionnaly PreviewMode</param>
        /// <returns>include DiscountGridCode of product</returns>
        public IDataResult<IProductEntity> ProductGetDiscountGridCode(IWSIdentity identity, IProductIdEntity product)
        {
            return DataResultService<ProductEntity>.CopyAndCast<ProductEntity, IProductEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductEntity>, IProductIdEntity>(this, "ProductGetDiscountGridCode", identity, product));
        }

        /// <summary>
        /// Entry point to get a list of product
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="productList">The product List entity</param>
        /// <returns>the product list</returns>
        public IDataResult<IProductListEntity> ProductGetList(IWSIdentity identity, IProductListEntity productList)
        {
            // The list entity is both the request and the reply type. The caller's list entity
            // goes out, and a new one comes back.
            return DataResultService<IProductListEntity>.CopyAndCast<ProductListEntity, IProductListEntity>(InnerURLServices.CallWebMethodService<DataResultService<ProductListEntity>, IProductListEntity>(this, "ProductGetList", identity, productList));
        }

        /// <summary>
        /// Entry point to update DiscountGridCode of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only discount grid code</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateDiscountGridCode(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateDiscountGridCode", identity, product);
        }

        /// <summary>
        /// Entry point to update ecoTax of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only ecoTax</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateEcotaxTI(IWSIdentity identity, IProductEntity product)
        {
            // As with the getter, the remote name "ProductUpdateEcoTaxTI" differs in case from
            // this method name, and the literal must keep the remote spelling.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateEcoTaxTI", identity, product);
        }

        /// <summary>
        /// Entry point to update EAN code of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only EAN code</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateEANCode(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateEANCode", identity, product);
        }

        /// <summary>
        /// Entry point to update item condition of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only Item Condition</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateItemCondition(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateItemCondition", identity, product);
        }

        /// <summary>
        /// Entry point to update guarantee of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only guarantee</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateGuarantee(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateGuarantee", identity, product);
        }

        /// <summary>
        /// Entry point to update units for sale of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only units for sale</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateUnitsForSale(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateUnitsForSale", identity, product);
        }

        /// <summary>
        /// Entry point to update cost of an existing product in catalog
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="product">The product entity with only cost</param>
        /// <returns>The number of rows affected by the update of product</returns>
        public IDataResult<int> ProductUpdateCost(IWSIdentity identity, IProductEntity product)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductEntity>(this, "ProductUpdateCost", identity, product);
        }

        /// <summary>
        /// Entry point to update quantity of a list of product, used for import server
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="quantityProductList">The list of product</param>
        /// <returns>The number of sku updated</returns>
        public ISummaryListResultService<IDataResult<int>> ProductUpdateItemQtyList(IWSIdentity identity, IUpdateItemStockListEntity quantityProductList)
        {
            // The reply is a summary list holding one integer result per item. It is read into
            // concrete types, then copied to the interface form; the meaning of the final argument
            // is left to CopyAndCast.
            return SummaryListResultService<DataResultService<int>>.CopyAndCast<DataResultService<int>, IDataResult<int>>(InnerURLServices.CallWebMethodService<SummaryListResultService<DataResultService<int>>, IUpdateItemStockListEntity>(this, "ProductUpdateItemQtyList", identity, quantityProductList), true);
        }

        /// <summary>
        /// Entry point to add a cross sell item.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="relatedProductsEntity">The related product entity</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductAddCrossSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity)
        {
            // The cross-sell and up-sell add and delete calls all take a related product entity.
            // Only the web method name picks the list and the action.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IRelatedProductEntity>(this, "ProductAddCrossSellItem", identity, relatedProductsEntity);
        }

        /// <summary>
        /// Entry point to add an up sell item.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="relatedProductsEntity">The related product entity</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductAddUpSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IRelatedProductEntity>(this, "ProductAddUpSellItem", identity, relatedProductsEntity);
        }

        /// <summary>
        /// Entry point to delete a cross sell item.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="relatedProductsEntity">The related product entity</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDeleteCrossSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IRelatedProductEntity>(this, "ProductDeleteCrossSellItem", identity, relatedProductsEntity);
        }

        /// <summary>
        /// Entry point to delete an up sell item.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="relatedProductsEntity">The related product entity</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDeleteUpSellItem(IWSIdentity identity, IRelatedProductEntity relatedProductsEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IRelatedProductEntity>(this, "ProductDeleteUpSellItem", identity, relatedProductsEntity);
        }

        /// <summary>
        /// Entry point to delete all cross sell items.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="productIdEntity">The entity with the product id</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDeleteAllCrossSellItems(IWSIdentity identity, IProductIdEntity productIdEntity)
        {
            // The delete-all variants take just the product id entity and clear every entry of
            // that kind for the product.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductIdEntity>(this, "ProductDeleteAllCrossSellItems", identity, productIdEntity);
        }

        /// <summary>
        /// Entry point to delete all related items of a product.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="productIdEntity">The entity with the product id</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDeleteAllRelatedItemOf(IWSIdentity identity, IProductIdEntity productIdEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductIdEntity>(this, "ProductDeleteAllRelatedItemOf", identity, productIdEntity);
        }

        /// <summary>
        /// Entry point to delete all up sell items.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <param name="productIdEntity">The entity with the product id</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDeleteAllUpSellItems(IWSIdentity identity, IProductIdEntity productIdEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductIdEntity>(this, "ProductDeleteAllUpSellItems", identity, productIdEntity);
        }

        /// <summary>
        /// Entry point to add a new linked item.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="linkedProductEntity">The linked product entity</param>
        /// <returns>The ID of product in database, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductAddLinkedItem(IWSIdentity identity, ILinkedProductEntity linkedProductEntity)
        {
            // Linked items use their own entity type, ILinkedProductEntity, separate from the
            // cross-sell and up-sell related product entity.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ILinkedProductEntity>(this, "ProductAddLinkedItem", identity, linkedProductEntity);

        }

        /// <summary>
        /// Entry point to delete a linked item.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="linkedProductEntity">The linked product entity</param>
        /// <returns>The number of linked item deleted, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDeleteLinkedItem(IWSIdentity identity, ILinkedProductEntity linkedProductEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ILinkedProductEntity>(this, "ProductDeleteLinkedItem", identity, linkedProductEntity);
        }

        /// <summary>
        /// Entry point to delete all linked item.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="productIdEntity">The entity with the product id</param>
        /// <returns>The number of linked item deleted, 0 if a SQL error occured</returns>
        public IDataResult<int> ProductDeleteAllLinkedItems(IWSIdentity identity, IProductIdEntity productIdEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductIdEntity>(this, "ProductDeleteAllLinkedItems", identity, productIdEntity);
        }

        /// <summary>
        /// Get a total number of products
        /// </summary>
        public IDataResult<int> ProductCount(IWSIdentity identity)
        {
            // This overload sends only the identity and no payload. The second type argument only
            // completes the generic call.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IValnetiaIdResult>(this, "ProductCount", identity);
        }

        /// <summary>
        /// Get the total number of product by language
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        public IDataResult<int> ProductCountPerLanguage(IWSIdentity identity, ILanguageEntity language)
        {
            // The language entity selects which language's products are counted.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, ILanguageEntity>(this, "ProductCountPerLanguage", identity, language);
        }
        #endregion

        /// <summary>
        /// Check if SKU is duplicated
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="identity">Identity used for security purpose</param>
        /// <returns>true if the SKU is duplicated</returns>
        public IDataResult<bool> ProductIsItemSKUDuplicated(IWSIdentity identity, IProductItemSKULanguageEntity productItemSKULanguageEntity)
        {
            // The boolean reply is read as DataResultService<bool> and returned directly as
            // IDataResult<bool>, with no copy step.
            return InnerURLServices.CallWebMethodService<DataResultService<bool>, IProductItemSKULanguageEntity>(this, "ProductIsItemSKUDuplicated", identity, productItemSKULanguageEntity);
        }

        /// <summary>
        /// Entry point to delete all the lower end items.
        /// Can throw one of the following Error Code : OxErrorCode.USER_RIGHT_ERROR, OxErrorCode.INVALID_PARAMETER, OxErrorCode.INTERNAL_SQL_ERROR, OxErrorCode.UNKNOWN_ERROR
        /// </summary>
        /// <param name="productIdEntity">The entity with the product id</param>
        public IDataResult<int> ProductDeleteAllLowerEndItems(IWSIdentity identity, IProductIdEntity productIdEntity)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductIdEntity>(this, "ProductDeleteAllLowerEndItems", identity, productIdEntity);
        }

        /// <summary>
        /// Entry point to delete the links between the given product and all other product using this one in their up-sell, cross-sell or lower-end item list
        /// This method is only called when we delete a product
        /// </summary>
        /// <param name="productIdEntity">The entity with the product id</param>
        public IDataResult<int> ProductDeleteAllLinkedToItems(IWSIdentity identity, IProductIdEntity productIdEntity)
        {
            // Clears the links held by other products that point at this one, as opposed to
            // ProductDeleteAllRelatedItemOf, which works from this product's own lists.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IProductIdEntity>(this, "ProductDeleteAllLinkedToItems", identity, productIdEntity);
        }



        #endregion
    }
}
