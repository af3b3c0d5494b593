/*
 * Lookup input for Order_GetBySourceID: inherited start and end dates plus source order ID and
 * optional source type.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderSourceEntity : Ox.CommonApplicationServices.Contracts.IOrderPeriodEntity, IEntity, System.IDisposable
    {
        #region Properties
        string SourceOrderID { get; set; }
        byte? SourceTypeID { get; set; }
        #endregion
    }
}
