namespace Ox.Sys.OxServices.Contracts
{
    using System;

    /// <summary>
    /// Interface ISetResult.
    /// </summary>
    public interface ISetResult : IDisposable {
        /// <summary>
        /// Modifie le SubStatus associé au résultat.
        /// </summary>
        int StatusSubCode { set; }
    }
}
