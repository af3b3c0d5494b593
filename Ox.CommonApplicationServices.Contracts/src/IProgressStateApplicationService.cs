/*
 * Reads progress states: ProgressStateGet returns one state for an id entity, and
 * ProgressStateGetList returns a list from the identity alone. It carries only OxWSInfos, without
 * the SOAP and REST URL attributes the other services here have.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    [OxWSInfos(27, Name = "ProgressStateServices")]
    public interface IProgressStateApplicationService : IApplicationService
    {
        [OxWSMethodInfos(55010, 0, Name = "ProgressStateGet")]
        IDataResult<IProgressStateEntity> ProgressStateGet(IWSIdentity identity, IProgressStateIdEntity progressStateIdEntity);

        [OxWSMethodInfos(55020, 0, Name = "ProgressStateGetList")]
        IDataResult<IProgressStateListEntity> ProgressStateGetList(IWSIdentity identity);
    }
}
