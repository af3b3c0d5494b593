namespace Ox.SageMuranoConnector.Classes
{
    /// <summary>
    /// Defines the type of the price.
    /// </summary>
    public enum PriceType
    {
        /// <summary>
        /// Represents a price fix
        /// </summary>
        Price = 0,
        /// <summary>
        /// Represents a incremental percentage
        /// </summary>
        IncrementalPercentage = 1,
        /// <summary>
        /// Represents a incremental value
        /// </summary>
        IncrementalValue = 2
    }
}
