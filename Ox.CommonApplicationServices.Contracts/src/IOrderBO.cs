using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order backoffice entity interface
    /// Used to represents orders as an IT.
    /// </summary>
    public interface IOrderBO : IOrderBOBase
    {
        /// <summary>
        /// Order items list.
        /// </summary>
        /// <remarks>
        /// The write method on this order array is NOT
        /// acceptable in a web service context.
        /// Use the AddOrderItem method to reference a new item.
        /// Use IOrderItemFactory to create new order items.
        /// </remarks>
        IOrderItemBO[] OrderItemBOArray { get; }

        /// <summary>
        /// Adds the order item to the order object.
        /// </summary>
        /// <param name="item">the new order item.</param>
        void AddOrderItem(IOrderItemBO item);
    }
}
