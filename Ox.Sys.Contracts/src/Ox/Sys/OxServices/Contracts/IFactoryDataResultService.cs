namespace Ox.Sys.OxServices.Contracts
{
    using System;

    /// <summary>
    /// Interface IFactoryDataResult.
    /// </summary>
    public interface IFactoryDataResultService<T> {
        /// <summary>
        /// Obtient un noveau IDataResult.
        /// </summary>
        IDataResult<T> NewDataResult(T data, IResult result);

        /// <summary>
        /// Obtient un noveau dataresult.
        /// </summary>
        IDataResult<T> NewDataResult(T data, int statusCode, string errorDetails, Exception error);

        /// <summary>
        /// Obtient un noveau dataresult.
        /// </summary>
        IDataResult<T> NewDataResult(T data, int status, string errorDetails);

        /// <summary>
        /// Obtient un noveau dataresult.
        /// </summary>
        IDataResult<T> NewDataResult(T data, int status);

        /// <summary>
        /// Obtient un noveau dataresult.
        /// </summary>
        IDataResult<T> NewDataResult(T data);


        /// <summary>
        /// Obtient un noveau dataresult.
        /// </summary>
        IDataResult<T> NewDataResult();
    }
}
