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
        tr_StoredProcedure = 6,
        // Other kinds of command named by the callers (SQL text run directly)
        ExecuteNonQuery = 7,
        Execute = 8,
        ExecuteReader = 9,
        Text = 10,
        SQL = 11,
        SQLCommand = 12,
        ReaderText = 13,
        Query = 14,
        QueryAsSingleton = 15,
        Normal = 16,
        Other = 17,
        Unknown = 18,
        NonSpecifie = 19,
        ReadOnly = 20,
        RequeteOptimiseeLecture = 21,
        Ouverte = 22,
        Ecriture = 23,
        E_S = 24,
        Column = 25,
        GenericColumn = 26,
        AddNeWiewColums = 27,
        Schema = 28,
        Create = 29,
        PartialFill = 30,
        esqDynamique = 31,
        BatchCommand = 32,
        Count = 33,
        DELETELIST = 34
    }
}
