/*
 * Pairs an upper range bound with an amount, both optional, given to an internal constructor that
 * only this assembly can call; the setters stay public.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices.Entity;

    [Serializable]
    public class UpRangeAmountEntity : BaseEntity, IUpRangeAmountEntity
    {
        public double? UpRange { get; set; }
        public double? Amount { get; set; }

        internal UpRangeAmountEntity(double? upRange, double? amount)
        {
            this.UpRange = upRange;
            this.Amount = amount;
        }
    }
}
