using System;
using Ox.InternalConstants.Enum;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order item details on "taxes" datas.
    /// </summary>
    public interface IOrderDetailItemTaxesEntity : Ox.Sys.OxServices.Entity.IEntity
    {
        /// <summary>
        /// Tax rate.
        /// </summary>
        Nullable<double> TaxRate { get; set; }

        /// <summary>
        /// Indicate operation type used to compute tax rate.
        /// </summary>
        OperationType RelatedOperation { get; set; }

        /// <summary>
        /// Tax rate ID.
        /// </summary>
        Nullable<int> TaxRateID { get; set; }

        /// <summary>
        /// Tax rate name.
        /// </summary>
        string TaxRateName { get; set; }
    }
}
