namespace Ox.Sys.OxSecurity
{
    using System;
    using IxdeNia.Sys.Interfaces;
    using IxdeNia.Sys.ITCReflection;

    /// <summary>
    /// Interface IWSDataContext.
    /// </summary>
    public interface IWSDataContext
        : IITCIdInstance<Type, IWSDataContext>, IITCSyncClasse {
        /// <summary>
        /// Obtient l'identité.
        /// </summary>
        IWSIdentity Identity { get; }

        /// <summary>
        /// Rafraichit le contexte.
        /// </summary>
        void Refresh();
    }
}
