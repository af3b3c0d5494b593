namespace Ox.Sys.OxSecurity {
    using System;
    using System.Reflection;
    using System.Collections.Generic;

    /// <summary>
    /// Interface IBuildAppIdProvider.
    /// </summary>
    internal interface IBuildAppIdProvider : IDisposable {
        /// <summary>
        /// Obtient le KeyValuePair d'une assemly.
        /// </summary>
        /// <param name="assembly">L'assembly.</param>
        /// <returns>Le KeyValuePair.</returns>
        KeyValuePair<string, string>? GetAssemblyAppId(Assembly assembly);
    }

}
