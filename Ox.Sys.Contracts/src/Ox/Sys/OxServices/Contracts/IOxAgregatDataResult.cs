namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Interface IOxAgregatDataResult.
    /// </summary>
    public interface IOxAgregatDataResult<T> : IOxAgregatResult<IDataResult<T>> {
        /// <summary>
        /// Obtient la Data.
        /// </summary>
        T Data { get; }

        /// <summary>
        /// Obtient une copie de l'instance, avec ou sans extraction de la data.
        /// </summary>
        IDataResult<T> GetCopy(bool extractData);
    }
}
