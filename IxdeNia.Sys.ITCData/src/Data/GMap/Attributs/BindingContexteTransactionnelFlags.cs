namespace IxdeNia.Sys.ITCData.Data.GMap.Attributs
{

    /// <summary>
    /// Define the options when a transaction context is created
    /// </summary>
    public enum BindingContexteTransactionnelFlags
    {
        /// <summary>
        /// Create or use the top context
        /// </summary>
        Hierarchy = 0,
        /// <summary>
        /// Create or use the transaction context on the top which ignore it
        /// </summary>
        /// <remarks>
        /// very useful for the [RemoteObject10]
        /// </remarks>
        IgnoreHierarchy = 1,
        /// <summary>
        /// Create or use the top context where the transaction is out
        /// </summary>
        OutHierarchy = 2
    }
}
