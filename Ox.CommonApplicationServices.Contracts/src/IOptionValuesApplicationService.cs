using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Service that manage The OptionValues' objects
    /// </summary>
    [OxWSInfos(15, Name = "OptionValuesServices")]
    public interface IOptionValuesApplicationService : IApplicationService
    {
        /// <summary>
        /// OXWS method to get an IOptionValues entity
        /// </summary>
        /// <param name="identity">IWSIdentity</param>
        /// <param name="OptionValuesIdEntity">Option Values unique idetifier (the code)</param>
        /// <returns>IDataResult</returns>
        [OxWSMethodInfos(32110, 0, Name = "OptionValuesGet")]
        IDataResult<IOptionValuesEntity> OptionValuesGet(IWSIdentity identity, IOptionValuesEntity OptionValuesIdEntity);
    }
}
