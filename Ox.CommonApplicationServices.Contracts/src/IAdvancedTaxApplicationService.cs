/*
 * Declares the advanced tax web-service contract. It offers Get, GetList, Update and Delete calls
 * for product tax classes, user tax classes, tax rates and tax rules, plus a read and an update of
 * the tax engine mode. Every call takes the caller's IWSIdentity first and returns an IDataResult.
 * Get and GetList calls are tagged BLOCKED_ACCESS, Update calls MINIMUM_ACCESS and Delete calls
 * DENIED_ACCESS. Update and Delete report an int, while the reads return an entity or a list
 * entity.
 */
using Ox.InternalConstants.Resources;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
    #region IAdvancedTaxApplicationService

    /// <summary>
    /// Registered with code 27, with AdvancedTaxServices and _OxStaticProxySRProvider passed to
    /// both the SOAP and REST URL attributes. Neither the service nor its methods set AllAccess.
    /// </summary>
    [OxWSInfos(27, Name = "AdvancedTaxServices")]
    [WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "AdvancedTaxServices")]
    [WSRESTURL(typeof(_OxStaticProxySRProvider), null, "AdvancedTaxServices")]
    public interface IAdvancedTaxApplicationService : IApplicationService, IITCService, IITCSyncClasse
    {
        #region Methods 

        #region TaxClassProduct

        /// <summary>
        /// Product and user tax classes share ITaxClassEntity and ITaxClassListEntity. Get, Update
        /// and Delete each receive the whole entity rather than a separate id entity.
        /// </summary>
        [OxWSMethodInfos(57010, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxClassProduct_Get")]
        IDataResult<ITaxClassEntity> TaxClassProduct_Get(IWSIdentity identity, ITaxClassEntity TaxClassEntity);

        [OxWSMethodInfos(57020, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxClassProduct_GetList")]
        IDataResult<ITaxClassListEntity> TaxClassProduct_GetList(IWSIdentity identity);

        [OxWSMethodInfos(57011, PelraVosSRC.MINIMUM_ACCESS, Name = "TaxClassProduct_Update")]
        IDataResult<int> TaxClassProduct_Update(IWSIdentity identity, ITaxClassEntity TaxClassEntity);

        [OxWSMethodInfos(57012, PelraVosSRC.DENIED_ACCESS, Name = "TaxClassProduct_Delete")]
        IDataResult<int> TaxClassProduct_Delete(IWSIdentity identity, ITaxClassEntity TaxClassEntity);

        #endregion

        #region TaxClassUser

        /// <summary>
        /// Has the same shape as the product group; only the method names and codes differ.
        /// </summary>
        [OxWSMethodInfos(57030, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxClassUser_Get")]
        IDataResult<ITaxClassEntity> TaxClassUser_Get(IWSIdentity identity, ITaxClassEntity TaxClassEntity);

        [OxWSMethodInfos(57040, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxClassUser_GetList")]
        IDataResult<ITaxClassListEntity> TaxClassUser_GetList(IWSIdentity identity);

        [OxWSMethodInfos(57031, PelraVosSRC.MINIMUM_ACCESS, Name = "TaxClassUser_Update")]
        IDataResult<int> TaxClassUser_Update(IWSIdentity identity, ITaxClassEntity TaxClassEntity);

        [OxWSMethodInfos(57032, PelraVosSRC.DENIED_ACCESS, Name = "TaxClassUser_Delete")]
        IDataResult<int> TaxClassUser_Delete(IWSIdentity identity, ITaxClassEntity TaxClassEntity);

        #endregion

        #region TaxRate

        /// <summary>
        /// Unlike classes, rates are fetched and deleted through ITaxRateIdEntity and updated with
        /// the full IAdvancedTaxRateEntity.
        /// </summary>
        [OxWSMethodInfos(57050, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxRate_Get")]
        IDataResult<IAdvancedTaxRateEntity> TaxRate_Get(IWSIdentity identity, ITaxRateIdEntity TaxRateIdEntity);

        [OxWSMethodInfos(57060, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxRate_GetList")]
        IDataResult<IAdvancedTaxRateListEntity> TaxRate_GetList(IWSIdentity identity);

        [OxWSMethodInfos(57051, PelraVosSRC.MINIMUM_ACCESS, Name = "TaxRate_Update")]
        IDataResult<int> TaxRate_Update(IWSIdentity identity, IAdvancedTaxRateEntity advancedTaxRateEntity);

        [OxWSMethodInfos(57052, PelraVosSRC.DENIED_ACCESS, Name = "TaxRate_Delete")]
        IDataResult<int> TaxRate_Delete(IWSIdentity identity, ITaxRateIdEntity TaxRateIdEntity);

        #endregion

        #region TaxRule

        /// <summary>
        /// Rules follow the rate pattern: ITaxRuleIdEntity for Get and Delete, and ITaxRuleEntity
        /// for Update.
        /// </summary>
        [OxWSMethodInfos(57070, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxRule_Get")]
        IDataResult<ITaxRuleEntity> TaxRule_Get(IWSIdentity identity, ITaxRuleIdEntity TaxRuleIdEntity);

        [OxWSMethodInfos(57080, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxRule_GetList")]
        IDataResult<ITaxRuleListEntity> TaxRule_GetList(IWSIdentity identity);

        [OxWSMethodInfos(57071, PelraVosSRC.MINIMUM_ACCESS, Name = "TaxRule_Update")]
        IDataResult<int> TaxRule_Update(IWSIdentity identity, ITaxRuleEntity TaxRuleEntity);

        [OxWSMethodInfos(57072, PelraVosSRC.DENIED_ACCESS, Name = "TaxRule_Delete")]
        IDataResult<int> TaxRule_Delete(IWSIdentity identity, ITaxRuleIdEntity TaxRuleIdEntity);

        #endregion

        #region TaxEngineMode

        /// <summary>
        /// Writes the mode from an ITaxEngineModeEntity, while TaxEngineMode_Get returns the mode
        /// only as an int.
        /// </summary>
        [OxWSMethodInfos(57111, PelraVosSRC.MINIMUM_ACCESS, Name = "TaxEngineMode_Update")]
        IDataResult<int> TaxEngineMode_Update(IWSIdentity identity, ITaxEngineModeEntity TaxEngineModeEntity);

        [OxWSMethodInfos(57090, PelraVosSRC.BLOCKED_ACCESS, Name = "TaxEngineMode_Get")]
        IDataResult<int> TaxEngineMode_Get(IWSIdentity identity);

        #endregion


        #endregion
    }

    #endregion    


}
