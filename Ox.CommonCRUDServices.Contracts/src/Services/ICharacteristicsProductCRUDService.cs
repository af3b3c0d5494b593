using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;


namespace Ox.CommonCRUDServices.Contracts.Services
{
    /// <summary>
    /// Creates product characteristics.
    /// </summary>
    public interface ICharacteristicsProductCRUDService
    {
        /// <summary>
        /// The Valnetia language ID may be null; the result lists every outcome rather than one
        /// record.
        /// </summary>
        ISummaryListResultService<IResult> Create(IWSIdentity identity, IDataCharacteristicsProduct characteristicsProduct, int? valnetiaLangId);
    }
}
