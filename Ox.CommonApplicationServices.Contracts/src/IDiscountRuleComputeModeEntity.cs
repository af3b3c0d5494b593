using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    ///The interface of DiscountRuleComputeModeEntity
    /// </summary>
    public partial interface IDiscountRuleComputeModeEntity : IEntity, System.IDisposable
    {
        /// <summary>
        ///compute mode
        /// </summary>
        byte ComputeMode { get; set; }

    }
}
