/*
 * Contract for user records: select, add, update and delete, plus stored-procedure helpers for
 * shipping addresses, consent logging and custom field labels. Each helper works as a pair: a New
 * factory builds the procedure object for an identity, then the matching method runs that object
 * and returns an int result.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IUserCRUDService
    {
        IDataResult<IDataUser> Select(IDataUser User);
        /// <summary>
        /// Add returns the user itself, while the update and delete calls return an int.
        /// </summary>
        IDataResult<IDataUser> Add(IDataUser user);
        IDataResult<int> Update(IDataUser dataUser);
        /// <summary>
        /// Overload taking the user state before and after the change, rather than a single updated
        /// user.
        /// </summary>
        IDataResult<int> Update(IDataUser userBefore, IDataUser userAfter);
        IDataResult<int> Delete(IDataUser user);
        IDataUser NewUser(IWSIdentity identity);
        IUpdateUserAddressStoredProcedure NewUpdateUserAddressStoredProcedure(IWSIdentity identity);
        ISyncUserAddressesStoredProcedure NewSyncUserAddressesStoredProcedure(IWSIdentity identity);
        IGetUserCustomFieldsLabelStoredProcedure NewGetUserCustomFieldsLabelStoredProcedure(IWSIdentity identity, int index);
        IDataResult<int> UpdateUserShippingAddress(IWSIdentity identity, IUpdateUserAddressStoredProcedure updateUserAddressStoredProcedure);
        IDataResult<int> SyncUserShippingAddresses(IWSIdentity identity, ISyncUserAddressesStoredProcedure syncUserAddressesStoredProcedure);
        IUpdateRGPDRegisterLogStoredProcedure NewUpdateRGPDRegisterLogStoredProcedure(IWSIdentity identity);
        IDataResult<int> UpdateRGPDRegisterLog(IWSIdentity identity, IUpdateRGPDRegisterLogStoredProcedure updateRGPDRegisterLogStoredProcedure);
        IDataResult<int> GetUserCustomFieldsLabel(IWSIdentity identity, IGetUserCustomFieldsLabelStoredProcedure getUserCustomFieldsLabelStoredProcedure);
    }
}
