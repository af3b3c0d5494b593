namespace Ox.Sys.OxServices.Contracts {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;

    /// <summary>
    /// Interface IResult.
    /// </summary>
    [XmlRoot("ResultService")]
    public interface IResult : IDisposable {
        /// <summary>
        /// Obtient l'indication que des erreurs ce sont produites.
        /// </summary>
        bool IsError { get; }

        /// <summary>
        /// Obtient l'indication qu'aucunes erreurs ne se sont produites.
        /// </summary>
        bool IsOk { get; }

        /// <summary>
        /// Obtient un indicateur de warning.
        /// </summary>
        bool IsWarning { get; }

        /// <summary>
        /// Obtient le Status associé au résultat.
        /// </summary>
        int StatusCode { get; }

        /// <summary>
        /// Obtient le SubStatus associé au résultat.
        /// </summary>
        int StatusSubCode { get; }

        /// <summary>
        /// Ottient la description détaillé du résultat.
        /// </summary>
        string ErrorDetails { get; }

        /// <summary>
        /// Obtient l'exception lié au résultat.
        /// </summary>
        System.Exception Error { get; }

        /// <summary>
        /// Obtient les détails de l'exception.
        /// </summary>
        string DetailsException { get; }

        /// <summary>
        /// Procedure permettant d'affecter un résultat.
        /// </summary>
        /// <param name="result">Le résultat à affecter <see cref="IResult"/></param>
        void SetResult(IResult result);
    }
}
