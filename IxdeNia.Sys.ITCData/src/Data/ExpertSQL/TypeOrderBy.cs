namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// Queries orders
    /// </summary>
    public enum TypeOrderBy
    {
        /// <summary>
        /// No order
        /// </summary>
        Defaut,
        /// <summary>
        /// Ascending order
        /// </summary>
        ASC,
        /// <summary>
        /// Descending order
        /// </summary>
        DESC
    }
}
