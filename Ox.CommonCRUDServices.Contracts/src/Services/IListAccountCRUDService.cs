/*
 * Account contract built around stored-procedure objects. For admin restricted mode, email
 * queueing and the dynamic-image check, a New StoredProcedure method builds the object from an
 * identity, and a matching method takes the identity plus that object and returns an int result.
 * It also reads the account email and account data, and it fetches two notification mail templates
 * by language string without an identity.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IListAccountCRUDService
    {
        string GetEmail(IWSIdentity identity);

        IDataResult<IDataAccounts> Select(IWSIdentity identity);

        IUpdateAdminRestrictedModeStoredProcedure NewUpdateAdminRestrictedModeStoredProcedure(IWSIdentity identity);

        IDataResult<int> UpdateAdminRestrictedMode(IWSIdentity identity, IUpdateAdminRestrictedModeStoredProcedure updateAdminRestrictedModeStoredProcedure);

        IAddToEmailQueueStoredProcedure NewAddToEmailQueueStoredProcedure(IWSIdentity identity);

        IDataResult<int> AddToEmailQueue(IWSIdentity identity, IAddToEmailQueueStoredProcedure addToEmailQueueStoredProcedure);

        string GetDataPlugNotificationMailTemplate(string language);

        string GetDataPlugNotificationMailExTemplate(string language);

        IIsDynamicImageEnabledStoredProcedure NewIsDynamicImageEnabledStoredProcedure(IWSIdentity identity);

        IDataResult<int> IsDynamicImageEnabledStoredProcedure(IWSIdentity identity, IIsDynamicImageEnabledStoredProcedure isDynamicImageEnabledStoredProcedure);
    }
}
