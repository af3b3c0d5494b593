/*
 * Serves IQuotationApplicationService by forwarding each call to a named remote method through
 * InnerURLServices.CallWebMethodService, passing the caller's identity and one entity argument.
 * Lookups and lists read the reply over a concrete entity type and recast it to the contract's
 * interface with CopyAndCast, while the delete and count calls return their Int32 result as read.
 */
using System;
using Ox.Sys.MiroVan;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity.Services;
using Ox.ProxyApplicationServices;
using Ox.ProxyApplicationServices.Configuration;


namespace Ox.ProxyApplicationServices.Services
{
	#region Class
	#region ProxyQuotationApplicationService
	// <summary>
	// <para>Description :</para>
	// <para>ProxyQuotationApplicationService</para>
	// </summary>
	[OxRegistryApplicationService(typeof(IQuotationApplicationService))]
	internal sealed class ProxyQuotationApplicationService : BaseProxyApplicationService, IQuotationApplicationService
	{


		#region Abstraction
		/// <summary>
		/// Sends the quotation id to QuotationGet; the reply over QuotationEntity is recast to
		/// IQuotationEntity.
		/// </summary>
		public IDataResult<IQuotationEntity> QuotationGet(IWSIdentity identity, IQuotationIdEntity quotationIdEntity)
		{
			return DataResultService<QuotationEntity>.CopyAndCast<QuotationEntity, IQuotationEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationEntity>, IQuotationIdEntity>(this, "QuotationGet", identity, quotationIdEntity));
		}
		/// <summary>
		/// Sends the id to the remote "QuotationDelete" method and returns the Int32 result carried
		/// in ValnetiaIdResult, without CopyAndCast.
		/// </summary>
		public IDataResult<Int32> QuotationDelete(IWSIdentity identity, IQuotationIdEntity quotationIdEntity)
		{
			return InnerURLServices.CallWebMethodService<ValnetiaIdResult, IQuotationIdEntity>(this, "QuotationDelete", identity, quotationIdEntity);
		}
		/// <summary>
		/// Uses the same QuotationEntity reply as QuotationGet, so callers get the same interface
		/// type whichever detail level they ask for.
		/// </summary>
		public IDataResult<IQuotationEntity> QuotationGetDetails(IWSIdentity identity, IQuotationIdEntity quotationIdEntity)
		{
			return DataResultService<QuotationEntity>.CopyAndCast<QuotationEntity, IQuotationEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationEntity>, IQuotationIdEntity>(this, "QuotationGetDetails", identity, quotationIdEntity));
		}
		/// <summary>
		/// Sends the id to QuotationGetMoreDetails; the argument and reply types match the two
		/// lookups above.
		/// </summary>
		public IDataResult<IQuotationEntity> QuotationGetMoreDetails(IWSIdentity identity, IQuotationIdEntity quotationIdEntity)
		{
			return DataResultService<QuotationEntity>.CopyAndCast<QuotationEntity, IQuotationEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationEntity>, IQuotationIdEntity>(this, "QuotationGetMoreDetails", identity, quotationIdEntity));
		}
		/// <summary>
		/// The list entity is both the argument sent and the type of the reply; the reply is read
		/// over QuotationListEntity and recast to IQuotationListEntity.
		/// </summary>
		public IDataResult<IQuotationListEntity> QuotationGetList(IWSIdentity identity, IQuotationListEntity quotationListEntity)
		{
			return DataResultService<QuotationListEntity>.CopyAndCast<QuotationListEntity, IQuotationListEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationListEntity>, IQuotationListEntity>(this, "QuotationGetList", identity, quotationListEntity));
		}
		/// <summary>
		/// Like QuotationGetList, the summary list entity sent as the argument is also the result's
		/// type; it is read over QuotationSummaryListEntity before CopyAndCast.
		/// </summary>
		public IDataResult<IQuotationSummaryListEntity> QuotationGetSummaryList(IWSIdentity identity, IQuotationSummaryListEntity quotationSummaryListEntity)
		{
			return DataResultService<QuotationSummaryListEntity>.CopyAndCast<QuotationSummaryListEntity, IQuotationSummaryListEntity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationSummaryListEntity>, IQuotationSummaryListEntity>(this, "QuotationGetSummaryList", identity, quotationSummaryListEntity));
		}
		/// <summary>
		/// Takes the same IQuotationListEntity argument type as QuotationGetList, so one filled
		/// entity can be sent to both calls.
		/// </summary>
		public IDataResult<Int32> QuotationCount(IWSIdentity identity, IQuotationListEntity QuotationListEntity)
		{
			// The reply is read as DataResultService<Int32> rather than ValnetiaIdResult and is
			// returned without CopyAndCast.
			return InnerURLServices.CallWebMethodService<DataResultService<Int32>, IQuotationListEntity>(this, "QuotationCount", identity, QuotationListEntity);
		}
		#endregion

	}
	#endregion	
	#endregion	
}
