/*
 * Default factory for plain ResultService results. Each NewResult overload passes its arguments to
 * the ResultService constructor with the same parameters and returns the result typed as IResult,
 * so callers only depend on the interface.
 */
#region Using References
using System;
using Ox.Sys.OxServices.Contracts;
#endregion
namespace Ox.Sys.OxServices
{
    #region DefaultFactoryResultService

    /// <summary>
    /// Fabrique d'objet 'ResultService' est l'objet par defaut
    /// utiliser par les services.
    /// </summary>
    public sealed class DefaultFactoryResultService : IFactoryResultService
    {
        #region IFactoryResultService Membres

        public IResult NewResult(int statusCode, string errorDetails, System.Exception error)
        {
            return new ResultService(statusCode, errorDetails, error);
        }

        public IResult NewResult(int statusCode, string errorDetails)
        {
            return new ResultService(statusCode, errorDetails);
        }

        public IResult NewResult(int statusCode)
        {
            return new ResultService(statusCode);
        }

        /// <summary>
        /// Status and details come from ResultService's own parameterless constructor.
        /// </summary>
        public IResult NewResult()
        {
            return new ResultService();
        }

        #endregion
    } 
    #endregion
}
