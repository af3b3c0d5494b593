namespace Ox.Sys.OxSecurity
{
    using System;
    using IxdeNia.Sys.Interfaces;

    /// <summary>
    /// Interface IWSIdentityContextCache.
    /// </summary>
    public interface IWSIdentityContextCache
        : IDisposable, IITCSyncClasse {
        /// <summary>
        /// Indique qu'il existe un contexte pour l'identité.
        /// </summary>
        bool Contains(IWSIdentity identity, Type typeOfdataContext);

        /// <summary>
        /// Ajoute un contexte et le sauvegarde dans le cache.
        /// </summary>
        void AddDataContext(IWSDataContext dataContext);

        /// <summary>
        /// Libère un contexte.
        /// </summary>
        void FreeDataContext(IWSDataContext dataContext);

        /// <summary>
        /// Extrait.
        /// </summary>
        void Extract(IWSDataContext dataContext);

        /// <summary>
        /// Libère un contexte identifié par l'identité et le typesDataContext.
        /// </summary>
        void FreeDataContext(IWSIdentity identity, Type typeOfContext);

        /// <summary>
        /// Rafraichit un contexte identifié par l'identité et le typesDataContext.
        /// </summary>
        void Refresh(IWSIdentity identity, Type typeOfContext);

        /// <summary>
        /// Rafraichit tous les contextes associé à une Identité.
        /// </summary>
        void RefreshAll(IWSIdentity identity);
        /// <summary>
        /// Libère tous les contextes associé à une Identité.
        /// </summary>
        void FreeAll(IWSIdentity identity);

        /// <summary>
        /// Obtient le <see cref="IWSDataContext"/>
        /// </summary>
        IWSDataContext GetDataContext(IWSIdentity identity, Type typeOfContext);

        /// <summary>
        /// Obtient tous les <see cref="IWSDataContext"/>
        /// </summary>
        IWSDataContext[] GetAllDataContext(IWSIdentity identity);

        /// <summary>
        /// Obtient et retire
        /// </summary>
        IWSDataContext Extract(IWSIdentity identity, Type typeOfContext);
    }
}
