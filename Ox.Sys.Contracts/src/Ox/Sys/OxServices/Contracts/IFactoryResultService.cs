namespace Ox.Sys.OxServices.Contracts {
    using System;

    /// <summary>
    /// Interface IFactoryResultService.
    /// </summary>
    public interface IFactoryResultService  {
        /// <summary>
        /// Obtient un noveau résultat.
        /// </summary>
        IResult NewResult(int statusCode, string errorDetails, Exception error);

        /// <summary>
        /// Obtient un noveau résultat.
        /// </summary>
        IResult NewResult(int status, string errorDetails);

        /// <summary>
        /// Obtient un noveau résultat.
        /// </summary>
        IResult NewResult(int status);

        /// <summary>
        /// Obtient un noveau résultat.
        /// </summary>
        IResult NewResult();
    }
}
