namespace Ox.Sys.OxServices.Contracts {
    using System;
    using Ox.Sys.OxComponentModel;

    /// <summary>
    /// Interface IGetData
    /// </summary>
    public interface IOxGetData {
        /// <summary>
        /// Obtient la data.
        /// </summary>
        object GetObject();

        /// <summary>
        /// Vérifie le type de data.
        /// </summary>
        bool CheckData(System.Type type, bool throwError, Exception exception);

        /// <summary>
        /// Vérifie le type de data.
        /// </summary>
        bool CheckData(System.Type type, bool throwError);

        /// <summary>
        /// Vérifie le type de data.
        /// </summary>
        bool CheckData(System.Type type);
    }
}
