/*
 * Forwards the IUserApplicationService user operations to remote web methods through
 * InnerURLServices.CallWebMethodService, except one operation that throws. Each call passes this
 * instance, the operation name as a string, the caller's identity and one request entity.
 * Operations that change data read the reply as ValnetiaIdResult and return it as
 * IDataResult<int>. Operations that fetch data read the reply as a concrete DataResultService of
 * UserEntity or UserListEntity, then convert it with CopyAndCast into the interface-typed result
 * the contract declares. The class declares no fields, so its methods share no state here and can
 * be called in any order.
 */
using System;
using Ox.ProxyApplicationServices.Configuration;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Interfaces;
using Ox.CommonApplicationServices;
using Ox.Sys.OxServices.Data;

namespace Ox.ProxyApplicationServices.Services
{
    /// <summary>
    /// The attribute names IUserApplicationService as the contract this class is registered under;
    /// the class has no access modifier, so C# makes it internal to its assembly.
    /// </summary>
    [OxRegistryApplicationService(typeof(IUserApplicationService))]
    class ProxyUserApplicationService : BaseProxyApplicationService, IUserApplicationService
    {
        /// <summary>
        /// Neither argument is checked here, so a null identity or entity reaches
        /// CallWebMethodService unchanged, and whatever that call does with null is what the caller
        /// gets.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserAdd(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            // Each write passes this proxy instance, the remote method name, the caller's identity
            // and the entity to CallWebMethodService. The reply is read as ValnetiaIdResult and
            // returned directly as IDataResult<int>, with no copy step.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserAdd", identity, User);
        }

        /// <summary>
        /// Sends and receives the same shapes as UserAdd: an IUserEntity goes out and an int-shaped
        /// result comes back, and only the operation name string tells the two apart.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserImport(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            // The name string is passed as written and matches this method's own name, so a rename
            // must change both places or the request will carry a different operation name.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserImport", identity, User);
        }

        /// <summary>
        /// Takes only the id contract, IUserIdEntity, yet returns the same int-shaped
        /// ValnetiaIdResult as the writes that send a full IUserEntity.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserDelete(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            // The second type argument names the payload type as IUserIdEntity, not IUserEntity as
            // in UserAdd.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserIdEntity>(this, "UserDelete", identity, User);
        }

        /// <summary>
        /// This general update sends the whole IUserEntity, and the field-named UserUpdate methods
        /// below send that same entity type under their own operation names.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdate(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdate", identity, User);
        }

        /// <summary>
        /// Reads take two steps: the reply is read as the concrete
        /// DataResultService&lt;UserEntity&gt;, then converted to IDataResult&lt;IUserEntity&gt; so
        /// it matches the interface's return type.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGet(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            // The inner CallWebMethodService call is the argument to CopyAndCast, so C# evaluates
            // the remote call first and the conversion works on its reply, going from UserEntity
            // to IUserEntity as the type arguments state.
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGet", identity, User));
        }

        /// <summary>
        /// Sends only the user id and reads back a whole UserEntity, the same reply type as
        /// UserGet; only the operation name differs from UserGet.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetBillingAddress(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetBillingAddress", identity, User));
        }

        /// <summary>
        /// Returns IDataResult&lt;IUserEntity&gt; like UserGetBillingAddress rather than a separate
        /// address type, so callers read the address from the user entity.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetShippingAddress(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetShippingAddress", identity, User));
        }

        /// <summary>
        /// The whole IUserEntity is passed along as received, even though the name refers to one
        /// part of it; this class neither picks out nor clears any field.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateBillingAddress(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateBillingAddress", identity, User);
        }

        /// <summary>
        /// Same write path as the other updates, sending an IUserEntity under the name
        /// UserUpdateCategories and returning the remote int result.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateCategories(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateCategories", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateCompanyName(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateCompanyName", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateCompanyVATNumber(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateCompanyVATNumber", identity, User);
        }

        /// <summary>
        /// Like every update here, the result type is ValnetiaIdResult, so the caller sees an
        /// IDataResult&lt;int&gt; and no entity comes back.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateCustomerAccount(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateCustomerAccount", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateFisrtName(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            // Keep this string and the method name identical when editing, since the string is the
            // only link in this class to the remote operation.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateFisrtName", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateLanguage(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateLanguage", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateLastName(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateLastName", identity, User);
        }

        /// <summary>
        /// The entity goes to CallWebMethodService unchanged, and this class does not transform or
        /// inspect any of its fields before sending.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdatePassword(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdatePassword", identity, User);
        }

        /// <summary>
        /// Another single-name update, with the same IUserEntity payload and int-shaped reply as
        /// the other writes.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdatePriceIndex(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdatePriceIndex", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateSubscribeToNewletters(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateSubscribeToNewletters", identity, User);
        }

        /// <summary>
        /// The reply type and the payload type match UserUpdate; only the operation name string
        /// changes the request.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateSalesCodeRep(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateSalesCodeRep", identity, User);
        }

        /// <summary>
        /// Shares the IUserEntity payload with UserUpdateShippingAddressLines further down, but
        /// sends its own operation name.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateShippingAddress(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateShippingAddress", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateEmail(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateEmail", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateFiscalCode(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateFiscalCode", identity, User);
        }

        /// <summary>
        /// Like the other updates, this returns the remote reply directly with no conversion step,
        /// unlike the getters that go through CopyAndCast.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateBirthDate(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateBirthDate", identity, User);
        }

        /// <summary>
        /// The reply type is fixed to UserEntity for these single-user getters, so a getter needing
        /// another reply type would close DataResultService over that type, as UserGetList does
        /// with UserListEntity.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetCategories(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetCategories", identity, User));
        }

        /// <summary>
        /// Sends IUserIdEntity and gets back a full user entity through the same conversion as
        /// UserGet.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetCompanyName(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetCompanyName", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetCompanyVATNumber(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetCompanyVATNumber", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetCustomerAccount(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetCustomerAccount", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetEmail(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetEmail", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetBirthDate(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetBirthDate", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetFisrtName(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetFisrtName", identity, User));
        }

        /// <summary>
        /// The conversion step is the same as in every UserEntity getter, and only the operation
        /// name string changes.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetFiscalCode(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetFiscalCode", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetLanguage(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetLanguage", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetLastName(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetLastName", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetPassword(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            // The password is read through the same reply shape as the other getters, and nothing
            // in this method filters the returned entity.
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetPassword", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetPriceIndex(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetPriceIndex", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetSubscribeToNewletters(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            // The reply goes through the UserEntity to IUserEntity conversion like every
            // single-user getter, with only the operation name changing.
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetSubscribeToNewletters", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetSalesCodeRep(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetSalesCodeRep", identity, User));
        }

        /// <summary>
        /// Uses a separate operation name from UserUpdateBillingAddress, though both send an
        /// IUserEntity and get back an int result.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateBillingAddressLines(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateBillingAddressLines", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateShippingAddressLines(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateShippingAddressLines", identity, User);
        }


        /// <summary>
        /// The discount getters follow the same id-in, UserEntity-out pattern as the other reads,
        /// converted by CopyAndCast.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetDiscount(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetDiscount", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetDiscountGridCode(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetDiscountGridCode", identity, User));
        }

        /// <summary>
        /// Writes the discount through the same ValnetiaIdResult path as the other updates, pairing
        /// with the UserGetDiscount read above.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateDiscount(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateDiscount", identity, User);
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateDiscountGridCode(Ox.Sys.OxSecurity.IWSIdentity identity, IUserEntity User)
        {
            // The operation name pairs with UserGetDiscountGridCode, but the request type is the
            // full IUserEntity rather than the id contract.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserEntity>(this, "UserUpdateDiscountGridCode", identity, User);
        }


        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetBillingAddressLines(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            // Pairs with UserUpdateBillingAddressLines, sending only the id and reading the lines
            // back inside a full user entity.
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetBillingAddressLines", identity, User));
        }

        public Ox.Sys.OxServices.Contracts.IDataResult<IUserEntity> UserGetShippingAddressLines(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity User)
        {
            return DataResultService<UserEntity>.CopyAndCast<UserEntity, IUserEntity>(InnerURLServices.CallWebMethodService<DataResultService<UserEntity>, IUserIdEntity>(this, "UserGetShippingAddressLines", identity, User));
        }

        #region IUserApplicationService Members


        /// <summary>
        /// The only operation here whose request and reply use the same contract: an
        /// IUserListEntity goes out and an IUserListEntity comes back.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<IUserListEntity> UserGetList(Ox.Sys.OxSecurity.IWSIdentity identity, IUserListEntity User)
        {
            // DataResultService is closed over UserListEntity here, not UserEntity, so CopyAndCast
            // is given UserListEntity and IUserListEntity to produce the list result type.
            return DataResultService<UserListEntity>.CopyAndCast<UserListEntity, IUserListEntity>
                (InnerURLServices.CallWebMethodService<DataResultService<UserListEntity>, IUserListEntity>
                    (this, "UserGetList", identity, User));
        }
        #endregion

        #region IUserApplicationService Members


        /// <summary>
        /// Throws NotSupportedException on every call, before any use of its arguments, so no
        /// remote request is sent and the caller gets the exception instead of an
        /// IDataResult&lt;int&gt;.
        /// </summary>
        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserGetShippingAddresses(Ox.Sys.OxSecurity.IWSIdentity identity, IUserIdEntity user)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region IUserApplicationService Members



        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserUpdateAdditionalShippingAddress(Ox.Sys.OxSecurity.IWSIdentity identity, Ox.CommonApplicationServices.Contracts.IUserShippingAddressEntity userAddress)
        {
            // Unlike the other writes, the payload type named in the second type argument is
            // IUserShippingAddressEntity, while the reply is still read as ValnetiaIdResult.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserShippingAddressEntity>(this, "UserUpdateAdditionalShippingAddress", identity, userAddress);
        }
        #endregion

        #region IUserApplicationService Members


        public Ox.Sys.OxServices.Contracts.IDataResult<int> UserDeleteShippingAddress(Ox.Sys.OxSecurity.IWSIdentity identity, Ox.CommonApplicationServices.Contracts.IUserShippingAddressIdEntity userAddressIdEntity)
        {
            // The delete sends the id-only IUserShippingAddressIdEntity, just as UserDelete sends
            // IUserIdEntity rather than a full entity.
            return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IUserShippingAddressIdEntity>(this, "UserDeleteShippingAddress", identity, userAddressIdEntity);
        }

        #endregion
    }

}
