/*
 * Order line contract adding a whole-number Quantity to shared line fields.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderItemBO : IOrderItemBOBase, IEntity, System.IDisposable
    {
        int Quantity { get; set; }
    }
}
