namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Public interface to create a ICharacteristicIdEntity
    /// </summary>
    public interface ICharacteristicIdFactory : Ox.Sys.OxServices.Contracts.IOxEntityFactory
    {
        /// <summary>
        /// public abstract method to create a ICharacteristicsIdEntity
        /// </summary>
        ICharacteristicsIdEntity NewCharacteristicsIdEntity();

        /// <summary>
        /// public abstract method to create a ICharacteristicIdEntity
        /// </summary>
        ICharacteristicIdEntity NewCharacteristicIdEntity();

    }

}
