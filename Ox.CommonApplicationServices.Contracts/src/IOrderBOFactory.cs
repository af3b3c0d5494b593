using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order backoffice interface
    /// </summary>
    public interface IOrderBOFactory : IOxEntityFactory
    {
        /// <summary>
        /// News the order BO.
        /// </summary>
        /// <returns></returns>
        IOrderBO NewOrderBO();

        /// <summary>
        /// News the order B O V2.
        /// </summary>
        /// <returns></returns>
        IOrderV2BO NewOrderV2BO();

        /// <summary>
        /// News the order BO item.
        /// </summary>
        /// <returns></returns>
        IOrderItemBO NewOrderItemBO();


        /// <summary>
        /// News the order BO item v2.
        /// </summary>
        /// <returns></returns>
        IOrderV2ItemBO NewOrderV2ItemBO();
    }
}
