#region Using Référence
using Ox.Sys.OxServices.Contracts;

#endregion
using System;
namespace Ox.Sys.OxServices
{
    #region DefaultFactoryDataResultService

    /// <summary>
    /// Fabrique d'objet 'DataResultService' est l'objet par defaut
    /// utiliser par les services.
    /// </summary>
    public sealed class DefaultFactoryDataResultService<T> : IFactoryDataResultService<T>
    {
        #region IFactoryDataResultService<T> Membres
        
        /// <summary>
        /// Créé un 'DataResultService'.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        public IDataResult<T> NewDataResult(T data, IResult result)
        {
            // Status codes, details and error are copied from result; its data is not.
            return new DataResultService<T>(data, result);
        }

        /// <summary>
        /// Créé un 'DataResultService'.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="statusCode"></param>
        /// <param name="errorDetails"></param>
        /// <param name="error"></param>
        public IDataResult<T> NewDataResult(T data, int statusCode, string errorDetails, System.Exception error)
        {
            // Keeps the given status code and error without changing them.
            return new DataResultService<T>(data, statusCode, errorDetails, error);
        }

        /// <summary>
        /// Créé un 'DataResultService'.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="status"></param>
        /// <param name="errorDetails"></param>
        public IDataResult<T> NewDataResult(T data, int status, string errorDetails)
        {
            // No exception is attached.
            return new DataResultService<T>(data, status, errorDetails);
        }

        /// <summary>
        /// Créé un 'DataResultService'.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="status"></param>
        public IDataResult<T> NewDataResult(T data, int status)
        {
            // Error details and exception are left null.
            return new DataResultService<T>(data, status);
        }

        /// <summary>
        /// Créé un 'DataResultService'.
        /// </summary>
        /// <param name="data"></param>
        public IDataResult<T> NewDataResult(T data)
        {
            // Status 200.
            return new DataResultService<T>(data);
        }

        /// <summary>
        /// Créé un 'DataResultService'.
        /// </summary>
        public IDataResult<T> NewDataResult()
        {
            // Status 200 with default(T) data.
            return new DataResultService<T>();
        }

        #endregion
    } 
    #endregion
}
