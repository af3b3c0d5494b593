namespace Ox.Sys.OxSecurity {
    using System;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.Network;

    /// <summary>
    /// Interface IAuthenticationStatus.
    /// </summary>
    public interface IAuthenticationStatus : IResult, IDisposable {
        /// <summary>
        /// Obtient le code de vérification.
        /// </summary>
        /// <value>La valeur indique si l'information d'identification donné sont valide.</value>
        AuthenticationStatusCode Status { get; }

        /// <summary>
        /// Obtient l'identité.
        /// </summary>
        /// <value>The Identity.</value>
        IWSIdentity Identity { get; }

    }
}
