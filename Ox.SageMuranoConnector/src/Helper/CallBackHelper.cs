/*
 * Builds the item and user callbacks from CallBackClass and attaches them to an ISchemaEntity.
 * Each Add method passes its settings unchanged to a new callback's constructor, registers it with
 * the schema and returns it, so the caller can keep a reference. GetItemPriceIndex reads the other
 * way: it searches the schema's registered callbacks for an ItemPricesCallBack and copies its ten
 * price settings into an int? array. That array has the type of the productPriceIndex parameter of
 * AddUserDefaultPriceCategory. It holds values only if AddItemPricesCallBack ran on the same
 * schema first.
 */
using System.Collections.Generic;
using OxConnectorEntity;
using OxConnectorEntity.CallBack;

namespace Ox.SageMuranoConnector.Helper
{
    /// <summary>
    /// Keeps no state of its own: every call creates a fresh callback, and only the schema passed
    /// in is changed.
    /// </summary>
    public static class CallBackHelper
    {
        /// <summary>
        /// Empty: the class has no static fields to initialise.
        /// </summary>
        static CallBackHelper()
        { }
        
        /// <summary>
        /// The warehouse list reference and the flag go straight to the constructor. The result is
        /// typed as IMapEntityCallBack, so a caller needs a cast to reach ItemQtyCallBack's own
        /// members.
        /// </summary>
        public static IMapEntityCallBack AddItemQtyCallBack(ISchemaEntity schemaEntity, IList<string> wareHouseList, bool availableQtyInStock)
        {
            var ItemCallBack = new CallBackClass.ItemQtyCallBack(wareHouseList, availableQtyInStock);
            // Every helper in this class registers with CallBackAction.All: a callback of the same
            // name already in the schema is removed and disposed, so the new one replaces it.
            schemaEntity.Add(ItemCallBack, CallBackAction.All);
            return ItemCallBack;
        }

        /// <summary>
        /// Like AddItemQtyCallBack, it returns the interface type rather than ItemCategoryCallBack.
        /// </summary>
        public static IMapEntityCallBack AddItemCategory(ISchemaEntity schemaEntity, bool setCategories)
        {
            var _itemCategoryCallBack = new CallBackClass.ItemCategoryCallBack(setCategories);
            schemaEntity.Add(_itemCategoryCallBack, CallBackAction.All);
            return _itemCategoryCallBack;
        }

        /// <summary>
        /// Takes no settings; the tax callback is built with its default constructor.
        /// </summary>
        public static IMapEntityCallBack AddItemTax(ISchemaEntity schemaEntity)
        {
            var _itemTaxCallBack = new CallBackClass.ItemTaxCallBack();
            schemaEntity.Add(_itemTaxCallBack, CallBackAction.All);
            return _itemTaxCallBack;
        }

        /// <summary>
        /// Returns the concrete ItemImageCallBack, so the caller can use its members without a
        /// cast. The three flags are passed in the order given.
        /// </summary>
        public static CallBackClass.ItemImageCallBack AddItemImageCallBack(ISchemaEntity schemaEntity, bool importImage, bool attachToItemCategory, bool updateImagesFromMainLanguage)
        {
            var _itemCategoryCallBack = new CallBackClass.ItemImageCallBack(importImage, attachToItemCategory, updateImagesFromMainLanguage);
            schemaEntity.Add(_itemCategoryCallBack, CallBackAction.All);
            return _itemCategoryCallBack;
        }

        /// <summary>
        /// The three flags reach the constructor unchanged and in this order. How they combine, for
        /// example when more than one is true, is decided inside the callback.
        /// </summary>
        public static CallBackClass.UserCustomerOrContactsChoiceCallBack AddUserCustomerOrContactsChoice(ISchemaEntity schemaEntity, bool importOnlyCustomers, bool importOnlyContacts, bool importAll)
        {
            var _customerOrContactCallBack = new CallBackClass.UserCustomerOrContactsChoiceCallBack(importOnlyCustomers, importOnlyContacts, importAll);
            schemaEntity.Add(_customerOrContactCallBack, CallBackAction.All);
            return _customerOrContactCallBack;
        }

        public static CallBackClass.ItemOptionsCallBack AddItemOptions(ISchemaEntity schemaEntity)
        {
            var _itemOptions = new CallBackClass.ItemOptionsCallBack();
            schemaEntity.Add(_itemOptions, CallBackAction.All);
            return _itemOptions;
        }

        public static CallBackClass.ItemBundleCallBack AddItemBundle(ISchemaEntity schemaEntity)
        {
            var _itemBundle = new CallBackClass.ItemBundleCallBack();
            schemaEntity.Add(_itemBundle, CallBackAction.All);
            return _itemBundle;
        }

        public static CallBackClass.ItemEcoTaxCallBack AddItemEcoTaxCallBack(ISchemaEntity schemaEntity, bool importEcoTax)
        {
            var _ItemEcoTax = new CallBackClass.ItemEcoTaxCallBack(importEcoTax);
            schemaEntity.Add(_ItemEcoTax, CallBackAction.All);
            return _ItemEcoTax;
        }

        /// <summary>
        /// productPriceIndex is passed by reference and not checked here for null or length.
        /// GetItemPriceIndex returns an array of this type with ten slots.
        /// </summary>
        public static CallBackClass.UserDefaultPriceCategoryCallBack AddUserDefaultPriceCategory(ISchemaEntity schemaEntity, bool mapTariffCategory, int?[] productPriceIndex)
        {
            var _userDefaultPriceCategory = new CallBackClass.UserDefaultPriceCategoryCallBack(mapTariffCategory, productPriceIndex);
            schemaEntity.Add(_userDefaultPriceCategory, CallBackAction.All);
            return _userDefaultPriceCategory;
        }

        public static CallBackClass.UserEmailCallBack AddUserEmail(ISchemaEntity schemaEntity)
        {
            var _userEmail = new CallBackClass.UserEmailCallBack();
            schemaEntity.Add(_userEmail, CallBackAction.All);
            return _userEmail;
        }

        public static CallBackClass.UserCustomerProductPriceCallBack AddUserCustomerProductPriceCallBack(ISchemaEntity schemaEntity, bool importCustomerProductPrice)
        {
            var _customerProductPrice = new CallBackClass.UserCustomerProductPriceCallBack(importCustomerProductPrice);
            schemaEntity.Add(_customerProductPrice, CallBackAction.All);
            return _customerProductPrice;
        }

        public static CallBackClass.UserCustomerShippingAddressesCallBack AddUserCustomerShippingAddresses(ISchemaEntity schemaEntity, bool importCustomerShippingAddresses)
        {
            var _customerShippingAddresses = new CallBackClass.UserCustomerShippingAddressesCallBack(importCustomerShippingAddresses);
            schemaEntity.Add(_customerShippingAddresses, CallBackAction.All);
            return _customerShippingAddresses;
        }

        public static CallBackClass.UserShippingAddressCallBack AddUserShippingAddressCallBack(ISchemaEntity schemaEntity)
        {
            var _userShippingAddress = new CallBackClass.UserShippingAddressCallBack();
            schemaEntity.Add(_userShippingAddress, CallBackAction.All);
            return _userShippingAddress;
        }

        public static CallBackClass.UserTitleCallBack AddUserTitleCallBack(ISchemaEntity schemaEntity)
        {
            var _userTitle = new CallBackClass.UserTitleCallBack();
            schemaEntity.Add(_userTitle, CallBackAction.All);
            return _userTitle;
        }

        /// <summary>
        /// The flag is forwarded unchanged to the strikethrough-price callback.
        /// </summary>
        public static CallBackClass.UserShowStrikethrouhghPricesCallBack AddUserShowStrikethroughPricesCallBack(ISchemaEntity schemaEntity, bool strikethrouhgPrices)
        {
            var _showStrikethrouhgPrices = new CallBackClass.UserShowStrikethrouhghPricesCallBack(strikethrouhgPrices);
            schemaEntity.Add(_showStrikethrouhgPrices, CallBackAction.All);
            return _showStrikethrouhgPrices;
        }

        public static CallBackClass.ItemFacetsCallBack AddItemFacets(ISchemaEntity schemaEntity, bool import)
        {
            var _itemFacets = new CallBackClass.ItemFacetsCallBack(import);
            schemaEntity.Add(_itemFacets, CallBackAction.All);
            return _itemFacets;
        }

        /// <summary>
        /// price1 through price10 become the callback's Price1 to Price10. GetItemPriceIndex later
        /// reads them back into slots 0 to 9.
        /// </summary>
        public static CallBackClass.ItemPricesCallBack AddItemPricesCallBack(ISchemaEntity schemaEntity, 
            short? price1, short? price2, short? price3, short? price4, short? price5, 
            short? price6, short? price7, short? price8, short? price9, short? price10)
        {
            var _itemPrices = new CallBackClass.ItemPricesCallBack(price1, price2, price3, price4, price5, price6, price7, price8, price9, price10);
            schemaEntity.Add(_itemPrices, CallBackAction.All);
            return _itemPrices;
        }

        /// <summary>
        /// Scans every callback registered on the schema and copies the ten nullable short prices
        /// of each ItemPricesCallBack into a ten-slot int? array. Each price widens to int without
        /// loss.
        /// </summary>
        public static int? [] GetItemPriceIndex(ISchemaEntity schema)
        {
            // Every slot starts null. If the schema holds no ItemPricesCallBack, ten nulls are
            // returned.
            int?[] productPriceIndex = new int?[10] ;
            foreach(var mapA in schema.MapEntityCallBacks)
            {
                // The is test also matches types derived from ItemPricesCallBack. If several
                // match, they are visited in enumeration order, and a later one overwrites only
                // the slots where its own price is set.
                if(mapA is CallBackClass.ItemPricesCallBack)
                {
                    // A null price leaves its slot unchanged, so earlier values survive. Example:
                    // a first callback with Price1 = 2 and Price2 = 5, then a second with Price1 =
                    // 4 and Price2 = null, gives slot 0 = 4 and slot 1 = 5.
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price1 != null)
                        productPriceIndex[0] = ((CallBackClass.ItemPricesCallBack)mapA).Price1 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price1;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price2 != null)
                        productPriceIndex[1] = ((CallBackClass.ItemPricesCallBack)mapA).Price2 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price2;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price3 != null)
                        productPriceIndex[2] = ((CallBackClass.ItemPricesCallBack)mapA).Price3 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price3;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price4 != null)
                        productPriceIndex[3] = ((CallBackClass.ItemPricesCallBack)mapA).Price4 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price4;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price5 != null)
                        productPriceIndex[4] = ((CallBackClass.ItemPricesCallBack)mapA).Price5 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price5;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price6 != null)
                        productPriceIndex[5] = ((CallBackClass.ItemPricesCallBack)mapA).Price6 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price6;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price7 != null)
                        productPriceIndex[6] = ((CallBackClass.ItemPricesCallBack)mapA).Price7 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price7;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price8 != null)
                        productPriceIndex[7] = ((CallBackClass.ItemPricesCallBack)mapA).Price8 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price8;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price9 != null)
                        productPriceIndex[8] = ((CallBackClass.ItemPricesCallBack)mapA).Price9 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price9;
                    if (((CallBackClass.ItemPricesCallBack)mapA).Price10 != null)
                        productPriceIndex[9] =((CallBackClass.ItemPricesCallBack)mapA).Price10 == null ? null : (int)((CallBackClass.ItemPricesCallBack)mapA).Price10;
                }

            }
            // The array is new on each call, so a caller may change it without touching the
            // schema's callbacks.
            return productPriceIndex;
        }

        /// <summary>
        /// Both flags are forwarded, import first, then showStrikethrouhgPrices. This is separate
        /// from the flag given to AddUserShowStrikethroughPricesCallBack, and the two are not kept
        /// in step here.
        /// </summary>
        public static CallBackClass.ItemDiscountRulesCallBack AddDiscountRules(ISchemaEntity schemaEntity, bool import, bool showStrikethrouhgPrices)
        {
            var _itemDiscountRules = new CallBackClass.ItemDiscountRulesCallBack(import, showStrikethrouhgPrices);
            schemaEntity.Add(_itemDiscountRules, CallBackAction.All);
            return _itemDiscountRules;
        }
    }
}
