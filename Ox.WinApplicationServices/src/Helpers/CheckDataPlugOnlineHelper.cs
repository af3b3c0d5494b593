/*
 * Asks the proxy admin service for DataPlug Online status. It returns a warning naming the last
 * date of use when the service reports an active instance, and an OK result otherwise.
 */
#region Using

using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers; 
using Ox.WinApplicationServices.Resources;
using IxdeNia.Sys.Utils;


#endregion

namespace Ox.WinApplicationServices.Helpers
{
  public static class CheckDataPlugOnlineHelper
  {
    #region Methods

    public static IResult IsDataPlugOnlineActive(IWSIdentity identity)
    {
      using (ProxyAdminServices proxyAdminServies= new ProxyAdminServices())
      {
        IDataResult<IDataPlugOnlineInfosEntity> result = proxyAdminServies.GetDataPlugOnlineInfos(identity);
        // A warning needs all three conditions. A service error or missing data is treated like an
        // inactive instance and yields OK.
        if (!result.IsError && result.Data != null && result.Data.Active)
        {
          // The resource message is formatted with LastDateOfUse as its argument.
          return ResultServiceHelper.NewWarning(STRUtils.Format(SR.DataPlugOnlineAlreadyActive, result.Data.LastDateOfUse));
        }
      }
      return ResultServiceHelper.NewResultOK();
    }

    #endregion
  }
}
