namespace IxdeNia.Sys.ITCData.Utils {
    using System.Collections;
    using System.Data;

    /// <summary>
    /// ParamCacheUtils provides functions to leverege a static cache of procedure parameters.
    /// </summary>
    public static class SqlParameterCacheUtils
    {
        private static Hashtable paramCache = null;

        /// <summary>
        /// Static constructor.
        /// Synchronized hash Table.
        /// </summary>
        static SqlParameterCacheUtils()
        {
            // The synchronized wrapper makes single reads and writes thread-safe, not
            // read-then-write sequences.
            paramCache = Hashtable.Synchronized(new Hashtable());
        } //ParamCache


        #region method CacheParameterSet

        /// <summary>
        /// add parameter array to the cache
        /// </summary>
        /// <param name="commandText">A static key for the parameter</param>
        /// <param name="commandParameters">An array of SqlParamters to be cached</param>
        public static IITCSqlCommandCache CacheParameterSet(string connectionString, string idCommand, string commandText, params IDbDataParameter[] commandParameters)
        {
            // The per-connection cache is reused when present, so commands cached earlier for
            // that connection string stay cached.
            _ITCParamsCache itcParamsCache = paramCache[connectionString] as _ITCParamsCache;
            if (itcParamsCache == null)
            {
                itcParamsCache = new _ITCParamsCache(connectionString);
            }

            IITCSqlCommandCache itcSqlCommandCache = itcParamsCache.CacheParameterSet(idCommand, commandText, commandParameters);
            
            paramCache[connectionString] = itcParamsCache;
            
            return itcSqlCommandCache;
        }

        #endregion

        #region method GetCachedParameterSet

        /// <summary>
        /// Retrieve cached parameters
        /// </summary>
        /// <param name="commandText">Command text</param>
        /// <returns>cloned parameters</returns>
        public static IITCSqlCommandCache GetCachedParameterSet(string connectionString, string idCommand)
        {
            // An unknown connection string gives null rather than throwing; a null connection
            // string makes the Hashtable indexer throw.
            _ITCParamsCache itcParamsCache = paramCache[connectionString] as _ITCParamsCache;
            if (itcParamsCache == null)
            {
                return null;
            }            
            return itcParamsCache.GetCachedParameterSet(idCommand);
        }
        #endregion
    } //ParamCacheUtils
}
