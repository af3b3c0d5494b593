namespace IxdeNia.Sys.ITCData.Data.ExpertSQL
{
    /// <summary>
    /// List of joins in SQL language
    /// </summary>
    public enum TypeSQLJoin
    {
        /// <summary>
        /// INNER join
        /// </summary>
        sj_Inner,
        /// <summary>
        /// LEFT join
        /// </summary>
        sj_Left,
        /// <summary>
        /// RIGHT join
        /// </summary>
        sj_Rigth
    }
}
