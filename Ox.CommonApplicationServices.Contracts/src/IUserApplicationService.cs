/*
 * Declares the user web-service contract: one add, one import, one list query, two deletes, and a
 * get and an update for each user field group. Every method carries an OxWSMethodInfos id and a
 * numeric second argument. Getters take an IUserIdEntity, which holds only Email, and return a
 * full IUserEntity inside IDataResult. Add, import and update take an IUserEntity and return
 * IDataResult<int>. The second argument is 0 on every getter, 1 on every update, 2 on add and
 * import, and 3 on both deletes. Field ids come in pairs where the update is the getter plus one,
 * for example 40070 and 40071.
 */
using Ox.Sys.OxServices.Entity.Services;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxSecurity;

using IxdeNia.Sys.Interfaces;

using Ox.Sys.OxServices.Contracts;
using Ox.InternalConstants.Resources;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// The service id 47 and the literal "UserServices" appear in all three attributes, so the SOAP
    /// and REST bindings share one name, and each copy is edited separately.
    /// </summary>
    [OxWSInfos(47, Name = "UserServices")]
    [WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "UserServices")]
    [WSRESTURL(typeof(_OxStaticProxySRProvider), null, "UserServices")]
    public interface IUserApplicationService : IApplicationService
    {
        #region Add methodes

        #region For Add API user

        /// <summary>
        /// UserAdd is the only method besides UserImport whose second argument is 2, and like the
        /// updates it returns IDataResult&lt;int&gt;.
        /// </summary>
        [OxWSMethodInfos(40011, 2, Name = "UserAdd")]
        IDataResult<int> UserAdd(IWSIdentity identity, IUserEntity User);

        #endregion

        #endregion
    
        #region Get methodes

         /// <summary>
         /// Returns the whole IUserEntity for an IUserIdEntity key. The field-group getters below
         /// share this exact signature and differ only in attribute id and name.
         /// </summary>
         [OxWSMethodInfos(40010, 0, Name = "UserGet")]
         IDataResult<IUserEntity> UserGet(IWSIdentity identity, IUserIdEntity User);
		
        #region For Get Billing fields
		
        /// <summary>
        /// IUserEntity holds the billing address in two layouts: four lines L1 to L4, and the
        /// single BillingAddress with Floor, Building, Street and OtherInfo parts. The service has
        /// a separate call for each, 40040 and 40190.
        /// </summary>
        [OxWSMethodInfos(40040, 0, Name = "UserGetBillingAddress")]
        IDataResult<IUserEntity> UserGetBillingAddress(IWSIdentity identity, IUserIdEntity User);

		[OxWSMethodInfos(40190, 0, Name = "UserGetBillingAddressLines")]
        IDataResult<IUserEntity> UserGetBillingAddressLines(IWSIdentity identity, IUserIdEntity User);

        #endregion

        #region For Contact Additional Fields
        
        /// <summary>
        /// Contact getters are listed out of id order, ranging from 40070 to 40240. No two ids in
        /// this interface repeat, so a new get/update pair needs an unused tens value such as
        /// 40260.
        /// </summary>
        [OxWSMethodInfos(40120, 0, Name = "UserGetCategories")]
        IDataResult<IUserEntity> UserGetCategories(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40100, 0, Name = "UserGetCompanyName")]
        IDataResult<IUserEntity> UserGetCompanyName(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40110, 0, Name = "UserGetCompanyVATNumber")]
        IDataResult<IUserEntity> UserGetCompanyVATNumber(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40150, 0, Name = "UserGetCustomerAccount")]
        IDataResult<IUserEntity> UserGetCustomerAccount(IWSIdentity identity, IUserIdEntity User);

        /// <summary>
        /// Email is also the only property of IUserIdEntity, the key every getter here receives.
        /// This getter and UserUpdateEmail (40171) therefore work on the same field the argument
        /// carries.
        /// </summary>
        [OxWSMethodInfos(40170, 0, Name = "UserGetEmail")]
        IDataResult<IUserEntity> UserGetEmail(IWSIdentity identity, IUserIdEntity User);

        [OxWSMethodInfos(40230, 0, Name = "UserGetBirthDate")]
        IDataResult<IUserEntity> UserGetBirthDate(IWSIdentity identity, IUserIdEntity User);

        [OxWSMethodInfos(40240, 0, Name = "UserGetFiscalCode")]
        IDataResult<IUserEntity> UserGetFiscalCode(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40070, 0, Name = "UserGetFisrtName")]
        IDataResult<IUserEntity> UserGetFisrtName(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40130, 0, Name = "UserGetLanguage")]
        IDataResult<IUserEntity> UserGetLanguage(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40080, 0, Name = "UserGetLastName")]
        IDataResult<IUserEntity> UserGetLastName(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40090, 0, Name = "UserGetPassword")]
        IDataResult<IUserEntity> UserGetPassword(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40140, 0, Name = "UserGetPriceIndex")]
        IDataResult<IUserEntity> UserGetPriceIndex(IWSIdentity identity, IUserIdEntity User);
        
        /// <summary>
        /// This id pair, 40200 and 40210, breaks the even/odd rule; the matching update methods take
        /// 40201 and 40211.
        /// </summary>
        [OxWSMethodInfos(40200, 0, Name = "UserGetDiscount")]
        IDataResult<IUserEntity> UserGetDiscount(IWSIdentity identity, IUserIdEntity User);
        
        [OxWSMethodInfos(40210, 0, Name = "UserGetDiscountGridCode")]
        IDataResult<IUserEntity> UserGetDiscountGridCode(IWSIdentity identity, IUserIdEntity User);

        [OxWSMethodInfos(40160, 0, Name = "UserGetSubscribeToNewletters")]
        IDataResult<IUserEntity> UserGetSubscribeToNewletters(IWSIdentity identity, IUserIdEntity User);
        
        /// <summary>
        /// The method name says SalesCodeRep while the IUserEntity property is SalesRepCode, so
        /// search for both spellings when tracing this field.
        /// </summary>
        [OxWSMethodInfos(40180, 0, Name = "UserGetSalesCodeRep")]
        IDataResult<IUserEntity> UserGetSalesCodeRep(IWSIdentity identity, IUserIdEntity User);

        #endregion
		
        #region For Get Additionnal shipping addresses

        /// <summary>
        /// The shipping getters use ids 40050 and 40060. Separate IUserShippingAddressEntity
        /// records have no getter here, only UserUpdateAdditionalShippingAddress and
        /// UserDeleteShippingAddress.
        /// </summary>
        [OxWSMethodInfos(40050, 0, Name = "UserGetShippingAddress")]
        IDataResult<IUserEntity> UserGetShippingAddress(IWSIdentity identity, IUserIdEntity User);

		[OxWSMethodInfos(40060, 0, Name = "UserGetShippingAddressLines")]
        IDataResult<IUserEntity> UserGetShippingAddressLines(IWSIdentity identity, IUserIdEntity User);

        #endregion

        /// <summary>
        /// UserGetList takes and returns IUserListEntity, so the date bounds and the resulting
        /// UserList and Pagination travel in one type. It is the only getter with no update
        /// partner, and no method holds 40221.
        /// </summary>
        [OxWSMethodInfos(40220, 0, Name = "UserGetList")]
        IDataResult<IUserListEntity> UserGetList(IWSIdentity identity, IUserListEntity User);
        
        #endregion

        #region Import methodes

        #region For Import API user

        /// <summary>
        /// UserImport is the only method with OxIdWSMethodInfos and MultiOxId = true. It takes the
        /// same IUserEntity as UserAdd and shares its second argument 2.
        /// </summary>
        [OxIdWSMethodInfos(1)]
        [OxWSMethodInfos(40031, 2, Name = "UserImport", MultiOxId = true)]
        IDataResult<int> UserImport(IWSIdentity identity, IUserEntity User);

        #endregion
        
        #endregion

        #region Update methodes

        #region For Update API user

        /// <summary>
        /// The whole-user update is 40021 rather than UserGet plus one, because 40011 already
        /// belongs to UserAdd.
        /// </summary>
        [OxWSMethodInfos(40021, 1, Name = "UserUpdate")]
        IDataResult<int> UserUpdate(IWSIdentity identity, IUserEntity User);

        #endregion

        #region For Update Billing fields

		/// <summary>
		/// Each update takes the full IUserEntity even though it is named for one field group, and
		/// every one returns IDataResult&lt;int&gt;.
		/// </summary>
		[OxWSMethodInfos(40041, 1, Name = "UserUpdateBillingAddress")]
        IDataResult<int> UserUpdateBillingAddress(IWSIdentity identity, IUserEntity User);

		[OxWSMethodInfos(40191, 1, Name = "UserUpdateBillingAddressLines")]
        IDataResult<int> UserUpdateBillingAddressLines(IWSIdentity identity, IUserEntity User);

		#endregion
        
        #region For Contact Additional Fields

		[OxWSMethodInfos(40121, 1, Name = "UserUpdateCategories")]
        IDataResult<int> UserUpdateCategories(IWSIdentity identity, IUserEntity User);

        [OxWSMethodInfos(40101, 1, Name = "UserUpdateCompanyName")]
        IDataResult<int> UserUpdateCompanyName(IWSIdentity identity, IUserEntity User);

        [OxWSMethodInfos(40111, 1, Name = "UserUpdateCompanyVATNumber")]
        IDataResult<int> UserUpdateCompanyVATNumber(IWSIdentity identity, IUserEntity User);

        [OxWSMethodInfos(40151, 1, Name = "UserUpdateCustomerAccount")]
        IDataResult<int> UserUpdateCustomerAccount(IWSIdentity identity, IUserEntity User);

        [OxWSMethodInfos(40171, 1, Name = "UserUpdateEmail")]
        IDataResult<int> UserUpdateEmail(IWSIdentity identity, IUserEntity User);

        [OxWSMethodInfos(40231, 1, Name = "UserUpdateBirthDate")]
        IDataResult<int> UserUpdateBirthDate(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40241, 1, Name = "UserUpdateFiscalCode")]
        IDataResult<int> UserUpdateFiscalCode(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40071, 1, Name = "UserUpdateFisrtName")]
        IDataResult<int> UserUpdateFisrtName(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40131, 1, Name = "UserUpdateLanguage")]
        IDataResult<int> UserUpdateLanguage(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40081, 1, Name = "UserUpdateLastName")]
        IDataResult<int> UserUpdateLastName(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40091, 1, Name = "UserUpdatePassword")]
        IDataResult<int> UserUpdatePassword(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40141, 1, Name = "UserUpdatePriceIndex")]
        IDataResult<int> UserUpdatePriceIndex(IWSIdentity identity, IUserEntity User);

        [OxWSMethodInfos(40201, 1, Name = "UserUpdateDiscount")]
        IDataResult<int> UserUpdateDiscount(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40211, 1, Name = "UserUpdateDiscountGridCode")]
        IDataResult<int> UserUpdateDiscountGridCode(IWSIdentity identity, IUserEntity User);

        [OxWSMethodInfos(40161, 1, Name = "UserUpdateSubscribeToNewletters")]
        IDataResult<int> UserUpdateSubscribeToNewletters(IWSIdentity identity, IUserEntity User);
        
        [OxWSMethodInfos(40181, 1, Name = "UserUpdateSalesCodeRep")]
        IDataResult<int> UserUpdateSalesCodeRep(IWSIdentity identity, IUserEntity User);

        #endregion

        #region For Update Additionnal shipping addresses

		[OxWSMethodInfos(40051, 1, Name = "UserUpdateShippingAddress")]
        IDataResult<int> UserUpdateShippingAddress(IWSIdentity identity, IUserEntity User);

		[OxWSMethodInfos(40061, 1, Name = "UserUpdateShippingAddressLines")]
        IDataResult<int> UserUpdateShippingAddressLines(IWSIdentity identity, IUserEntity User);
        
        /// <summary>
        /// Works on a single IUserShippingAddressEntity, which carries Email through IUserIdEntity
        /// and a nullable AddressID. Its id 40251 has no getter at 40250.
        /// </summary>
        [OxWSMethodInfos(40251, 1, Name = "UserUpdateAdditionalShippingAddress")]
        IDataResult<int> UserUpdateAdditionalShippingAddress(IWSIdentity identity, IUserShippingAddressEntity userAddress);

		#endregion
        
        #endregion

        #region Delete methodes

        #region For Delete API user

        /// <summary>
        /// Deletes by the IUserIdEntity key alone, with second argument 3 like
        /// UserDeleteShippingAddress.
        /// </summary>
        [OxWSMethodInfos(40012, 3, Name = "UserDelete")]
        IDataResult<int> UserDelete(IWSIdentity identity, IUserIdEntity User);

        #endregion

        /// <summary>
        /// Deletes by IUserShippingAddressIdEntity. Its id 40022 sits beside UserUpdate's 40021,
        /// away from the shipping ids 40050 to 40061 and 40251.
        /// </summary>
        [OxWSMethodInfos(40022, 3, Name = "UserDeleteShippingAddress")]
        IDataResult<int> UserDeleteShippingAddress(IWSIdentity identity, IUserShippingAddressIdEntity userAddressId);

		#endregion
    }
}
