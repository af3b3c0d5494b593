/*
 * Fetches authentication tokens from the remote service by two routes. Authentication goes through
 * the shared InnerURLServices web-method call. GetToken builds its own form post to the configured
 * authentication URL, and if the transfer fails it returns an error result built from the transfer
 * outcome instead of deserializing a reply. GetUrlAuthenticationAsp only builds a URL string and
 * sends nothing.
 */
using System.Collections.Generic;

using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.OxServices.Helpers;

namespace Ox.ProxyApplicationServices.Services
{
    sealed class ProxyAuthenticationService : BaseProxyApplicationService
    {
        public DataResultService<string> Authentication(IWSIdentity identity)
        {
            // The remote method requested is "TokenServices", not a name matching this method.
            var result = InnerURLServices.CallWebMethodService<DataResultService<string>, Ox.Sys.OxServices.Entity.IEntity>(this, "TokenServices", identity);
            return result;
        }

        public IDataResult<string> GetToken(string authKey)
        {
            // The error handler is attached before any transfer so failures raised by the post
            // reach it, and reads and writes share one default encoding.
            var http = new HttpFormPost(ContextUrl.Url("URL_Authentication"));
            http.OnError += new HttpFormPostErrorHandler(HttpFormPostErrorHandler);
            http.ReadEncoding = InnerURLServices.DefaultEncoding;
            http.WriteEncoding = InnerURLServices.DefaultEncoding;

            http.NewFormValue(InnerURLServices.NewValueNameMethod("GetToken"));
            http.NewFormValue(new KeyValuePair<string, string>("Data", authKey));
            http.NewFormValue(new KeyValuePair<string, string>("AppId", OxWSInformations.CurrentAppId));

            var dtr = HttpHelper.Transfert_FormPost(http);
            // Only a successful transfer is deserialized; otherwise SetResult copies the
            // transfer's error state into a fresh result.
            if (dtr.IsError == false)
                return InnerURLServices.Deserialize<DataResultService<string>>(dtr.Data);
            else
            {
                var result = new DataResultService<string>();
                result.SetResult(dtr);
                return result;
            }
        }
        public string GetUrlAuthenticationAsp(string authKey)
        {
            // The key is appended with nothing between, so the configured URL must already end
            // where the key belongs.
            var result = ContextUrl.URL_AuthenticationASP + authKey;
            return result;
        }
    }
}
