/*
 * One order tax line: rate with ID, name and type, net total excluding tax and VAT amount; unlike
 * its neighbours, not an IEntity.
 */
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderTaxDetailEntity : System.IDisposable
    {
        double? TaxRate { get; set; }

        double? TotalNetTaxExcl { get; set; }

        double? TotalNetVATAmount { get; set; }

        int? TaxRateID { get; set; }

        string TaxRateName { get; set; }

        byte? TaxType { get; set; }
    }
}
