/*
 * Fetches one set of option values by calling the remote OptionValuesGet method, then turns the
 * concrete reply into the interface-typed result the contract returns.
 */
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using Ox.ProxyApplicationServices.Configuration;
using Ox.ProxyApplicationServices;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.ProxyApplicationServices.Services
{
	/// <summary>
	/// Registered for IOptionValuesApplicationService and sealed; it is obtained through
	/// OxSDKHelpers.NewServices&lt;T&gt; like the other proxy services.
	/// </summary>
	[OxRegistryApplicationService(typeof(IOptionValuesApplicationService))]
	sealed class ProxyOptionValuesApplicationService 
    : BaseProxyApplicationService, IOptionValuesApplicationService
	{
        #region Product modules

        #region OptionValues

        /// <summary>
        /// OptionValuesGet
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="OptionValuesIdEntity">The option values id entity</param>
        /// <returns>Content of the option values</returns>
        public IDataResult<IOptionValuesEntity> OptionValuesGet(IWSIdentity identity,
                    IOptionValuesEntity OptionValuesIdEntity)
        {
            // The web call fills a DataResultService<OptionValuesEntity>, and CopyAndCast copies
            // it into a result typed on IOptionValuesEntity. The argument, despite its Id name, is
            // a full IOptionValuesEntity sent as the request.
            return DataResultService<IOptionValuesEntity>.CopyAndCast<OptionValuesEntity, IOptionValuesEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<OptionValuesEntity>,
                    IOptionValuesEntity>(this,
                                    "OptionValuesGet",
                                    identity,
                                    OptionValuesIdEntity)
                );
        }

        #endregion

        #endregion
	}
}
