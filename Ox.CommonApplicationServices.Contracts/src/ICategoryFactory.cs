namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Factory for category entities, resolved through the shared entity-factory contract.
    /// </summary>
    public interface ICategoryFactory : Ox.Sys.OxServices.Contracts.IOxEntityFactory
    {
        /// <summary>
        /// Public abstract method to create ICategoryEntity
        /// </summary>
        ICategoryEntity NewCategoryEntity();
        

    }

}
