/*
 * Serves IQuotationV2ApplicationService with three lookups, each of which sends a quotation id to
 * a remote method and recasts the reply from QuotationV2Entity to IQuotationV2Entity with
 * CopyAndCast. It uses IQuotationIdEntity as the argument type, the same one the quotation proxy
 * sends.
 */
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
	#region ProxyQuotationV2ApplicationService
	// <summary>
	// <para>Description :</para>
	// <para>ProxyQuotationV2ApplicationService</para>
	// </summary>
	[OxRegistryApplicationService(typeof(IQuotationV2ApplicationService))]
	internal sealed class ProxyQuotationV2ApplicationService : BaseProxyApplicationService, IQuotationV2ApplicationService
	{


		#region Abstraction
		/// <summary>
		/// The remote name sent is Quotation_Get, with an underscore; it differs from QuotationGet
		/// in the other quotation proxy, which reads its reply as QuotationEntity instead.
		/// </summary>
		public IDataResult<IQuotationV2Entity> Quotation_Get(IWSIdentity identity, IQuotationIdEntity quotationIdEntity)
		{
			return DataResultService<QuotationV2Entity>.CopyAndCast<QuotationV2Entity, IQuotationV2Entity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationV2Entity>, IQuotationIdEntity>(this, "Quotation_Get", identity, quotationIdEntity));
		}
		/// <summary>
		/// Same id argument and QuotationV2Entity reply as Quotation_Get; only the remote name
		/// Quotation_GetDetails changes.
		/// </summary>
		public IDataResult<IQuotationV2Entity> Quotation_GetDetails(IWSIdentity identity, IQuotationIdEntity quotationIdEntity)
		{
			return DataResultService<QuotationV2Entity>.CopyAndCast<QuotationV2Entity, IQuotationV2Entity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationV2Entity>, IQuotationIdEntity>(this, "Quotation_GetDetails", identity, quotationIdEntity));
		}
		/// <summary>
		/// A third lookup of the same shape, calling Quotation_GetMoreDetails.
		/// </summary>
		public IDataResult<IQuotationV2Entity> Quotation_GetMoreDetails(IWSIdentity identity, IQuotationIdEntity quotationIdEntity)
		{
			return DataResultService<QuotationV2Entity>.CopyAndCast<QuotationV2Entity, IQuotationV2Entity>(
				InnerURLServices.CallWebMethodService<DataResultService<QuotationV2Entity>, IQuotationIdEntity>(this, "Quotation_GetMoreDetails", identity, quotationIdEntity));
		}
		#endregion

	}
	#endregion	
	#endregion	
}
