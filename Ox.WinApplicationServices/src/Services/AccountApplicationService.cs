using System;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.ProxyApplicationServices.Services;

namespace Ox.WinApplicationServices.Services
{
    /// <summary>
    /// Application service for the restricted administrator mode and the decimal quantity option.
    /// Each call opens its own admin proxy and disposes it when the call ends.
    /// </summary>
    public class AccountApplicationService : WinApplicationServices
    {
        /// <summary>
        /// Get is the restricted admin mode is activated
        /// </summary>
        /// <param name="identity" type="Ox.Sys.OxSecurity.IWSIdentity"></param>
        public IDataResult<bool> GetValnetiaRestrictedAdmin(IWSIdentity identity)
        {
            using (ProxyAdminServices pWS = new ProxyAdminServices())
            {
                // The service reports the mode as an integer. It is turned into a boolean below.
                IDataResult<int> resultMethod = pWS.GetRestrictedAdminStatus(identity);
                if (resultMethod.IsError)
                    return ResultServiceHelper.NewDataResultEmptyError<bool>(resultMethod.ErrorDetails);
                else
                    return ResultServiceHelper.NewDataResultOk((resultMethod.Data == 0) ? false : true);
            }
        }


        /// <summary>
        /// Set if the restricted admin mode is activated
        /// </summary>
        /// <param name="identity" type="Ox.Sys.OxSecurity.IWSIdentity"></param>
        /// <param name="restricted" type="System.Boolean"></param>
        public IResult SetValnetiaRestrictedAdmin(IWSIdentity identity, bool restricted)
        {
 	        using (ProxyAdminServices pWS = new ProxyAdminServices())
            {
                // The flag chooses between two separate proxy calls. The proxy's result is
                // returned unchanged.
                if(restricted)
                    return pWS.ActivateRestrictedAdmin(identity);           
                else
                    return pWS.DeactivateRestrictedAdmin(identity);
            }
        }


        /// <summary>
        /// Get if the option of variable quantities is activated
        /// </summary>
        /// <param name="identity" type="Ox.Sys.OxSecurity.IWSIdentity"></param>
        public IDataResult<int> IsDecimalQtyEnabled(IWSIdentity identity)
        {
            using (ProxyAdminServices pWS = new ProxyAdminServices())
            {               
                // The integer status is returned as-is, with no boolean conversion, unlike the
                // restricted admin getter.
                return pWS.IsDecimalQtyEnabled(identity);
            }
        }
    }
}
