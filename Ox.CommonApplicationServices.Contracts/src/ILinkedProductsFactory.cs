namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Public interface Products to create a Product and to create collection of product (more productIndexEntity)
    /// </summary>
    public partial interface ILinkedProductsFactory
    {
        /// <summary>
        /// Create a new LinkedProductEntity
        /// </summary>
        /// <returns>The Productentity created</returns>
        ILinkedProductEntity NewLinkedProductEntity();

        /// <summary>
        /// Create a new LinkedProductEntity
        /// </summary>
        /// <returns>The Productentity created</returns>
        ILinkedProductV2Entity NewLinkedProductV2Entity();
    }

}
