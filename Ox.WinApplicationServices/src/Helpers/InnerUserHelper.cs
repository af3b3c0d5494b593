/*
 * Deletes a user together with its address records and discount rules, all inside one session
 * opened with SessionHelper. Addresses are deleted first, then discount rules, then the user row.
 * The first failing delete aborts the session and returns its result. The session is ended only
 * after all deletes succeed.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Helpers;

using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;

using Ox.WinCRUDServices.Services;

using Ox.CommonCRUDServices.Contracts;

using Ox.InternalConstants.Enum;

using Ox.CRUDServices.Helpers;

using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;


using IxdeNia.Sys.Utils;


namespace Ox.WinApplicationServices.Helpers
{
    public sealed class InnerUserHelper
    {

        #region Methodes Publiques

        /// <summary>
        /// The caller creates and disposes userCRUDService. The two child services are created and
        /// disposed here. Both child lists are selected by UserID equal to dtUser.Id, and each
        /// record is deleted one at a time.
        /// </summary>
        public static IDataResult<int> DeleteUser(IWSIdentity identity, IDataPlugUser dtUser, UserCRUDService userCRUDService)
        {
            IDataResult<int> result = new DataResultService<int>();

            // Every return path below either aborts this session or ends it.
            SessionHelper.StartSession(identity, true);

            using (UserAddressesCRUDService userAddressesCrudService = new UserAddressesCRUDService())
            {

                using (IITCCritere critere = new ITCEqualExpression("UserID", dtUser.Id))
                {

                    var userAddressesIList = userAddressesCrudService.Select(identity, critere);

                    foreach (IDataPlugUserAddresses dtRec in userAddressesIList)
                    {

                        IDataResult<int> lastResultToken = userAddressesCrudService.Delete(dtRec);

                        if (lastResultToken.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            // The failing delete result is copied into the returned result, and
                            // the remaining records are left as they are.
                            result.SetResult(lastResultToken);
                            return result;
                        }

                    }
                }
            }

            using (DiscountRulesCRUDService discountRulesCRUDService = new DiscountRulesCRUDService())
            {

                using (IITCCritere critere = new ITCEqualExpression("UserID", dtUser.Id))
                {

                    var discountRulesIList = discountRulesCRUDService.Select(identity, critere);

                    foreach (IDataDiscountRules dtRec in discountRulesIList)
                    {

                        IDataResult<int> lastResultToken = discountRulesCRUDService.Delete(dtRec);

                        if (lastResultToken.IsError)
                        {
                            SessionHelper.AbortSession(identity);
                            result.SetResult(lastResultToken);
                            return result;
                        }

                    }
                }
            }

            // The result is replaced by the user delete result, so a success returns that call's
            // result rather than an empty one.
            result = userCRUDService.Delete(dtUser);

            if (result.IsError)
            {
                SessionHelper.AbortSession(identity);
                return result;
            }

            // Reached only when every address, discount rule and the user row were deleted without
            // an error result.
            SessionHelper.EndSession(identity);

            return result;
        }
        #endregion

    }
}
