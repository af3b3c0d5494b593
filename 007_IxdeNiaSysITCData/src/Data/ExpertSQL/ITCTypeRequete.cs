namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// Define the type of command or request
    /// </summary>
    [System.Serializable]
    public enum ITCTypeRequete
    {
        /// <summary>
        /// Select query
        /// </summary>
        tr_Select = 1,
        /// <summary>
        /// Update query
        /// </summary>
        tr_Update = 2,
        /// <summary>
        /// Insert query
        /// </summary>
        tr_Insert = 3,
        /// <summary>
        /// Delete query
        /// </summary>
        tr_Delete = 4,
        /// <summary>
        /// Unique return query
        /// </summary>
        tr_Scalar = 5,
        /// <summary>
        /// Stored procedure query
        /// </summary>
        tr_StoredProcedure = 6
    }
}
