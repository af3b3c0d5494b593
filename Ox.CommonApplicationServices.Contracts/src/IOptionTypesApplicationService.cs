using This = Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Service that manage The GlobalOptionType objects
    /// </summary>
    [OxWSInfos(15, Name = "OptionTypesServices")]
    [WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "OptionTypesServices")]
    [WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "OptionTypesServices")]
    public interface IOptionTypesApplicationService : IApplicationService
    {
        /// <summary>
        /// OXWS method to get an IOptionTypes entity
        /// </summary>
        /// <param name="identity"> IWSIdentity </param>
        /// <param name="OptionTypesIdEntity"> Optntype unique idetifier (the system name) </param>
        /// <returns></returns>
        [OxWSMethodInfos(32210, 0, Name = "OptionTypesGet")]
        IDataResult<IOptionTypesEntity> OptionTypesGet(IWSIdentity identity, IOptionTypesEntity OptionTypesIdEntity);

        /// <summary>
        /// OXWS method to get an IOptionTypesDetail entity
        /// </summary>
        /// <param name="identity">IWSIdentity</param>
        /// <param name="OptionTypesIdEntity">Optntype unique idetifier (the system name)</param>
        /// <returns></returns>
        [OxWSMethodInfos(32220, 0, Name = "OptionTypesGetDetail")]
        IDataResult<IOptionTypeDetailEntity> OptionTypesGetDetail(IWSIdentity identity, IOptionTypesEntity OptionTypesIdEntity);

        /// <summary>
        /// OXWS method to get a OptionTypeList
        /// Ready to use with XAML or DropDown list with list of global options.
        /// </summary>
        /// <param name="identity">IWSIdentity</param>
        /// <returns>IDataResult</returns>
        [OxWSMethodInfos(32230, 0, Name = "OptionTypesGetList")]
        IDataResult<IOptionTypeListEntity> OptionTypesGetList(IWSIdentity identity);
    }
}
