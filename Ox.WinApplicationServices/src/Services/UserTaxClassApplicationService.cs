/*
 * Each public method opens its own user tax class CRUD service in a using block, so no connection
 * state is kept between calls. UpdateUserTaxClass finds the stored class through
 * UserTaxClassRecordExists. When none is found, it adds one. When one is found, it copies the
 * entity name onto a scratch record and compares hashes, writing only on a difference. The session
 * methods only forward to the base class's static session calls.
 */
using System.Collections.Generic;
using System.Collections;
using Ox.Sys.OxSecurity;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData.Data;
using Ox.WinApplicationServices;

using Ox.CommonCRUDServices.Contracts;

using Ox.WinCRUDServices;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Resources;
using Ox.CommonApplicationServices.Contracts;

using IxdeNia.Sys.ITCData.Data.Expression;


namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// Application service that keeps customer tax classes in step by external ID. Only the name is
    /// synced.
    /// </summary>
    public class UserTaxClassApplicationService : WinApplicationServices
    {
        #region Session

        /// <summary>
        /// Holds no state of its own; the abort, start and end calls go straight to
        /// WinApplicationServices, so a caller pairs SessionStart with SessionEnd or SessionAbort.
        /// </summary>
        public void SessionAbort(IWSIdentity identity)
        {
            WinApplicationServices.AbortSession(identity);
        }

        public void SessionStart(IWSIdentity identity)
        {
            WinApplicationServices.StartSession(identity);
        }

        public void SessionEnd(IWSIdentity identity)
        {
            WinApplicationServices.EndSession(identity);
        }

        #endregion

        /// <summary>
        /// Inserts without any lookup by external ID, unlike UpdateUserTaxClass, so an existing
        /// class with the same external ID is not detected here.
        /// </summary>
        public IDataResult<int> AddUserTaxClass(IWSIdentity identity, ITaxClassEntity taxClassEntity, string externalID)
        {
            using (UserTaxClassesCRUDService taxCrudService = InnerServicesHelper.UserTaxClassesCRUDService())
            {
                DataUserTaxClasses data = (DataUserTaxClasses)taxCrudService.NewDataUserTaxClasses(identity);

                data.Name = taxClassEntity.Name;
                data.ExternalID = externalID;
                 
                return taxCrudService.Add(data);
            }
        }

        /// <summary>
        /// With disableCreatingNewRecord, a class that is missing returns error 1001 instead of
        /// being added. modified then stays null.
        /// </summary>
        public IDataResult<int> UpdateUserTaxClass(IWSIdentity identity, ITaxClassEntity taxClassEntity, string externalID, ref bool? modified, bool disableCreatingNewRecord = false)
        {
           // Reset first, so every path that neither adds nor updates, including the early error
           // return, leaves modified as null.
           modified = null;

            using (UserTaxClassesCRUDService taxCrudService = InnerServicesHelper.UserTaxClassesCRUDService())
            {
                // Data starts at -1 and keeps that value only if the add path's SetResult does not
                // replace it.
                DataResultService<int> result = new DataResultService<int>(-1);
                DataUserTaxClasses userTaxClasses = (DataUserTaxClasses)UserTaxClassRecordExists(identity, taxCrudService, externalID);

                if (userTaxClasses == null)
                {
                    if (disableCreatingNewRecord) return ResultServiceHelper.NewDataResultEmptyError<int>(1001);

                    userTaxClasses = (DataUserTaxClasses)taxCrudService.NewDataUserTaxClasses(identity);
                    userTaxClasses.Name = taxClassEntity.Name;
                    userTaxClasses.ExternalID = externalID;

                    // modified is set to false even when Add reports an error, so callers need to
                    // check the result as well.
                    result.SetResult(taxCrudService.Add(userTaxClasses));

                    modified = false;
                }
                else
                {
                    // Only the name is set on the scratch record, so the hash comparison
                    // effectively looks at the name.
                    DataUserTaxClasses methodNew = (DataUserTaxClasses)taxCrudService.NewDataUserTaxClasses(identity);
                    methodNew.Name = taxClassEntity.Name;
 
                    if (methodNew.CompareHash() != userTaxClasses.CompareHash())
                    {
                        userTaxClasses.Name = taxClassEntity.Name;

                        // Clearing Uploaded marks the class for upload again.
                        userTaxClasses.Uploaded = null;
                        result.SetResult(taxCrudService.Update(userTaxClasses));

                        modified = true;
                    }
                    // The stored Id is returned whether or not an update was made, so an unchanged
                    // class gives its Id with modified still null.
                    result.Data = userTaxClasses.Id;
                }
                return result;
            }
        }

        private IDataUserTaxClasses UserTaxClassRecordExists(IWSIdentity identity, UserTaxClassesCRUDService UserTaxClassesCRUDService, string externalID)
        {
            using (ITCEqualExpression equalExpExternalID = new ITCEqualExpression("ExternalID", externalID))
            {
                IList<IDataUserTaxClasses> dataUserTaxClassesList = UserTaxClassesCRUDService.Select(identity, equalExpExternalID, null, null);
                // Any match counts here, and the first record in the returned order wins. With
                // duplicate external IDs, an existing class is therefore updated and no new one is
                // added, unlike the rule and rate lookups, which need exactly one match.
                if (dataUserTaxClassesList.Count >= 1)
                {
                    return dataUserTaxClassesList[0];
                }
                return null;
            }
        } 

        /// <summary>
        /// A null filter selects every class, and the list is returned after the CRUD service has
        /// been disposed.
        /// </summary>
        public IList<IDataUserTaxClasses> UserTaxClassList(IWSIdentity identity)
        {
            using (UserTaxClassesCRUDService taxCrudService = InnerServicesHelper.UserTaxClassesCRUDService())
            {
                return taxCrudService.Select(identity, null, null, null);
            }
        }
    }
}
