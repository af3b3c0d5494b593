namespace Ox.SageMuranoConnector.Classes
{
    /// <summary>
    /// Define the value definition for the choice.
    /// </summary>
    public enum PriceChoice
    {
        /// <summary>
        /// Represents a value for the standard price
        /// </summary>
        StandardPrice = -1,
        /// <summary>
        /// Represents a value for the price 1 with VAT
        /// </summary>
        Price1IncVAT = -2,
        /// <summary>
        /// Represents a value for the price 2 with VAT
        /// </summary>
        Price2IncVAT = -3,
        /// <summary>
        /// Represents a value for the price 3 with VAT
        /// </summary>
        Price3IncVAT = -4,
        /// <summary>
        /// Represents a value for the price 1 w/t VAT
        /// </summary>
        Price1ExVAT = -5,
        /// <summary>
        /// Represents a value for the price 2 w/t VAT
        /// </summary>
        Price2ExVAT = -6,
        /// <summary>
        /// Represents a value for the price 3 w/t VAT
        /// </summary>
        Price3ExVAT = -7
    }
}
