/*
 * Declares the quotation service contract: a count, a delete, three single-quotation reads, a list
 * and a summary list, all exposed for SOAP and REST under one name. Every call takes the caller's
 * IWSIdentity first and returns its result wrapped in IDataResult.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;

namespace Ox.CommonApplicationServices.Contracts
{
    [OxWSInfos(27, Name = "QuotationServices"),
    WSSOAPURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "QuotationServices"),
    WSRESTURL(typeof(Ox.InternalConstants.Resources._OxStaticProxySRProvider), null, "QuotationServices")]
    public interface IQuotationApplicationService : IApplicationService
    {


        /// <summary>
        /// Takes the same IQuotationListEntity type that QuotationGetList accepts and returns, so
        /// one entity can be passed to both.
        /// </summary>
        [OxWSMethodInfos(61050, 0, Name = "QuotationCount")]
        IDataResult<int> QuotationCount(IWSIdentity identity, IQuotationListEntity quotationListEntity);

        /// <summary>
        /// QuotationDelete is the only method here tagged ParameterModifiedSinceOxEu; every other
        /// method passes 0.
        /// </summary>
        [OxWSMethodInfos(61002, WSMethodsSectionVersion.ParameterModifiedSinceOxEu, Name = "QuotationDelete")]
        IDataResult<int> QuotationDelete(IWSIdentity identity, IQuotationIdEntity QuotationEntity);

        [OxWSMethodInfos(61010, 0, Name = "QuotationGet")]
        IDataResult<IQuotationEntity> QuotationGet(IWSIdentity identity, IQuotationIdEntity QuotationEntity);

        [OxWSMethodInfos(61020, 0, Name = "QuotationGetDetails")]
        IDataResult<IQuotationEntity> QuotationGetDetails(IWSIdentity identity, IQuotationIdEntity QuotationEntity);

        [OxWSMethodInfos(61040, 0, Name = "QuotationGetList")]
        IDataResult<IQuotationListEntity> QuotationGetList(IWSIdentity identity, IQuotationListEntity quotationListHeaderEntity);


        /// <summary>
        /// QuotationGet, QuotationGetDetails and QuotationGetMoreDetails share the same argument
        /// and return types, so only their names and method numbers tell them apart.
        /// </summary>
        [OxWSMethodInfos(61030, 0, Name = "QuotationGetMoreDetails")]
        IDataResult<IQuotationEntity> QuotationGetMoreDetails(IWSIdentity identity, IQuotationIdEntity QuotationEntity);

        /// <summary>
        /// Like QuotationGetList, this takes and returns the same entity type.
        /// </summary>
        [OxWSMethodInfos(61060, 0, Name = "QuotationGetSummaryList")]
        IDataResult<IQuotationSummaryListEntity> QuotationGetSummaryList(IWSIdentity identity, IQuotationSummaryListEntity QuotationListSummaryEntity);
    }
}
