/*
 * Contract to create, add and query hear-about categories. Add returns an int result, and Select
 * takes an identity and a predicate and returns an array.
 */
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonCRUDServices.Contracts.Services
{
    public interface IHearAboutCategoryCRUDService
    {
        IDataResult<int> Add(IDataHearAboutCategory hearAboutCategory);

        IDataHearAboutCategory NewHearAboutCategory(IWSIdentity identity);

        IDataHearAboutCategory[] Select(IWSIdentity identity, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate);
    }
}
