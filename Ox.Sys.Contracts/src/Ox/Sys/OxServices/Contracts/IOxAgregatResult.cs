namespace Ox.Sys.OxServices.Contracts {
    using System;

    /// <summary>
    /// Interface IAgregatResult.
    /// </summary>
    public interface IOxAgregatResult<T> : IDisposable where T : IResult {
        /// <summary>
        /// Obtient the Result.
        /// </summary>
        T Result { get; }

        /// <summary>
        /// Obtient indiquant si des erreurs ce sont produites.
        /// </summary>
        bool IsError { get; }

        /// <summary>
        /// Obtient indiquant si aucunes erreurs ne se sont produites.
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Obtient indiquant un warning.
        /// </summary>
        bool IsWarning { get; }

        /// <summary>
        /// Obtient une copie de l'instance.
        /// </summary>
        T GetCopy();
    }

    /// <summary>
    /// Agregated result of a plain <see cref="IResult"/>.
    /// </summary>
    public interface IOxAgregatResult : IOxAgregatResult<IResult> {
    }
}
