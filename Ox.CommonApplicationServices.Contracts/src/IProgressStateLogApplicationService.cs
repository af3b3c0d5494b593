/*
 * Declares the progress state log service contract with two read calls, both passing the literal
 * 0, which C# converts to the enum's zero value. One call looks up the logs of a single order by
 * its IOrderIdEntity; the other works on a period entity.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    [OxWSInfos(27, Name = "ProgressStateLogServices"),
  WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProgressStateLogServices"),
  WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "ProgressStateLogServices")]
    public interface IProgressStateLogApplicationService : IApplicationService
    {
        [OxWSMethodInfos(62310, 0, Name = "GetOrderProgressStateLogs")]
        IDataResult<IOrderProgressStateLogsEntity> GetOrderProgressStateLogs(IWSIdentity identity, IOrderIdEntity orderIdEntity);

        /// <summary>
        /// The same IProgressStatePeriodEntity type is both the argument and the returned payload.
        /// </summary>
        [OxWSMethodInfos(62320, 0, Name = "GetUpdatedOrderList")]
        IDataResult<IProgressStatePeriodEntity> GetUpdatedOrderList(IWSIdentity identity, IProgressStatePeriodEntity progressStatePeriodEntity);
    }
}
