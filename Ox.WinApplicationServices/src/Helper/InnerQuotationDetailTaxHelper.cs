/*
 * Turns tax-detail rows into QuotationTaxDetailEntity objects and stores them as the quotation's
 * QuotationTaxDetails array. It reads the same IDataOrderTaxDetail rows as the order version.
 * Unlike that version, it does not recompute any subtotal on the quotation entity.
 */
#region Using

using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.WinApplicationServices.WinEntity;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;

#endregion

namespace Ox.WinApplicationServices.Helper
{
    internal class InnerQuotationDetailTaxHelper
    {
        internal static void DataOrderTaxDetailsAddRange(DataPlugQuotationEntity quotationEntity, IList<IDataOrderTaxDetail> dataOrderTaxDetailList)
        {
            if (CollectionUtils.IsElementListe(dataOrderTaxDetailList))
            {
                var quotationTaxDetail = new List<QuotationTaxDetailEntity>();

                // Each row yields one tax entity, kept in input order. TaxRate and the two totals
                // are always copied.
                for (int count = 0; count < dataOrderTaxDetailList.Count; count++)
                {
                    IQuotationTaxDetailEntity quotationTaxDetailEntity = QuotationFactory.NewQuotationTaxDetailEntity();
                    quotationTaxDetailEntity.TaxRate = dataOrderTaxDetailList[count].TaxRate;
                    quotationTaxDetailEntity.TotalNetTaxExcl = dataOrderTaxDetailList[count].TotalNetVATExcl;
                    quotationTaxDetailEntity.TotalNetVATAmount = dataOrderTaxDetailList[count].VATAmount;
                    // The rate ID, name and type are set only when the source has them, and a
                    // blank name counts as absent. In those cases the factory's values stay in
                    // place.
                    if (dataOrderTaxDetailList[count].TaxRateID.HasValue) quotationTaxDetailEntity.TaxRateID = dataOrderTaxDetailList[count].TaxRateID;
                    if (!STRUtils.IsNullOrEmptyOrWhiteSpace(dataOrderTaxDetailList[count].TaxRateName)) quotationTaxDetailEntity.TaxRateName = dataOrderTaxDetailList[count].TaxRateName;
                    if (dataOrderTaxDetailList[count].TaxType.HasValue) quotationTaxDetailEntity.TaxType = dataOrderTaxDetailList[count].TaxType;
                    // The cast assumes QuotationFactory returns a QuotationTaxDetailEntity.
                    quotationTaxDetail.Add((QuotationTaxDetailEntity)quotationTaxDetailEntity);
                }
                // Replaces the whole array. A rejected input list leaves the previous
                // QuotationTaxDetails in place.
                quotationEntity.QuotationTaxDetails = quotationTaxDetail.ToArray();
            }
        }
    }
}
