using Ox.CallBackLibrary.Rules;
using Ox.Sys.OxSecurity;
using System;

namespace Ox.CallBackLibrary
{
    /// <summary>
    /// Définie le contexte ContextAppDomainCallBackLibrary pour le client Win
    /// </summary>
    [ContractContextCallBackLibrary]
    public interface IContextAppDomainCallBackLibrary : IDisposable
    {
        /// <summary>
        /// Identite de l'utilisateur
        /// </summary>
        IWSIdentity CurrentIdentity { get; }

        /// <summary>
        /// Gets the name of the data path temporary file.
        /// </summary>
        /// <value>
        /// The name of the data path temporary file.
        /// </value>
        string DataPathTempFileName { get; }

        /// <summary>
        /// Gets the name of the data path file.
        /// </summary>
        /// <value>
        /// The name of the data path file.
        /// </value>
        string DataPathFileName { get; }
    }
}
