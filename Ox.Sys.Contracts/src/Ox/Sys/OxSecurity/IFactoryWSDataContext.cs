namespace Ox.Sys.OxSecurity
{
    using System;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;

    /// <summary>
    /// Interface IFactoryWSDataContext.
    /// </summary>
    public interface IFactoryWSDataContext
        : IITCIdInstance<Type, IFactoryWSDataContext> {
        /// <summary>
        /// Obtient une instance de <see cref="IWSDataContext"/>
        /// </summary>
        IWSDataContext NewWSDataContext(IWSIdentity identity);

        /// <summary>
        /// Obtient une instance de <see cref="IWSDataContext"/>
        /// </summary>
        /// <param name="args">les args indique les paramètres du nouveau context: 
        /// </param>
        IWSDataContext NewWSDataContext(IWSIdentity identity, object[] args);
    }
}
