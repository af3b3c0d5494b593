namespace Ox.Sys.OxServices.Contracts {
    /// <summary>
    /// Interface ISummaryListResultService.
    /// </summary>
    public interface ISummaryListResultService<T> : IDataResult<ISummaryResultList<T>> {
        /// <summary>
        /// Obtient un tableau de T.
        /// </summary>
        T[] ToArray();
    }
}
