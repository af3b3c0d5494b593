namespace Ox.Sys.OxSecurity
{
    using System;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;

    /// <summary>
    /// Interface IFactoryWSDataContextExtended.
    /// </summary>
    public interface IFactoryWSDataContextExtended
        : IITCSyncClasse {
        /// <summary>
        /// Obtient IFactoryWSDataContext
        /// </summary>
        /// <param name="key">Le type du contexte.</param>
        /// <returns>La fabrique associée.</returns>
        IFactoryWSDataContext GetFactoryWSDataContext(Type key);

        /// <summary>
        /// Obtient <see cref="IWSDataContext"/>
        /// </summary>
        IWSDataContext NewWSDataContext(IWSIdentity identity, Type key);

        /// <summary>
        /// Obtient <see cref="IWSDataContext"/>
        /// </summary>
        IWSDataContextExtended NewWSDataContextExtended(IWSIdentity identity);

        /// <summary>
        /// Obtient une instance de <see cref="IWSDataContext"/>
        /// </summary>
        /// <param name="identity">L'identité.</param>
        /// <param name="key">Type of the key.</param>
        /// <param name="args">Les paramètres du constructeur. 
        /// <para> Ces paramètres sont fournies lors de l'execution du constructeur.</para>
        /// </param>
        IWSDataContext NewWSDataContext(IWSIdentity identity, Type key, object[] args);
    }
}
