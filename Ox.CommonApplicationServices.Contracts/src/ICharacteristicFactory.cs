namespace Ox.CommonApplicationServices.Contracts{
    /// <summary>
    /// Builds characteristic entities, either empty or parsed from a delimited string.
    /// </summary>
    public interface ICharacteristicFactory : Ox.Sys.OxServices.Contracts.IOxEntityFactory
    {
        /// <summary>
        /// Public abstract method to create a ICharacteristicsEntity
        /// </summary>
        ICharacteristicsEntity NewCharacteristicsEntity();

        /// <summary>
        /// Public abstract method to create a ICharacteristicsEntity
        /// </summary>
        ICharacteristicsEntity NewCharacteristicsEntity(IProductIdentifEntity identifProduct);

        /// <summary>
        /// Public abstract method to create a ICharacteristicEntity
        /// </summary>
        ICharacteristicEntity NewCharacteristicEntity();

        /// <summary>
        /// Public abstract method to create a ICharacteristicEntity
        /// </summary>
        ICharacteristicEntity NewCharacteristicEntity(string name, string sysName, string[] values, string[] valueCodes, bool? supportAllLanguages);

        /// <summary>
        /// Formats an array of ICharacteristicEntity
        /// </summary>
        ICharacteristicEntity[] CharacteristicEntityFormat(string strCharacteristicEntity, string sepNameValue, string sepValue, string sepCharacteristic);

        /// <summary>
        /// Same parsing as CharacteristicEntityFormat, but wraps the result in one characteristics
        /// container.
        /// </summary>
        ICharacteristicsEntity CharacteristicsEntityFormat(string strCharacteristicEntity, string sepNameValue, string sepValue, string sepCharacteristic);

    }

}
