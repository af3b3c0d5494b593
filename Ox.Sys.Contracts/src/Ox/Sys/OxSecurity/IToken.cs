namespace Ox.Sys.OxSecurity
{
    using System;

    /// <summary>
    /// Interface IToken.
    /// </summary>
    public interface IToken {

        /// <summary>
        /// Obtient the Accounts Id
        /// </summary>
        int AccountsId { get; }

        /// <summary>
        /// Obtient the Date Create.
        /// </summary>
        DateTime? Datecreate { get; }

        /// <summary>
        /// Obtient the Email.
        /// </summary>
        string  Email { get; }

        /// <summary>
        /// Obtient the EncryptToken.
        /// </summary>
         string EncryptToken { get; }

        /// <summary>
        /// Obtient the Id.
        /// </summary>
        int  Id { get; }

        /// <summary>
        /// Obtient the Admin indicator.
        /// </summary>
        bool IsAdmin { get; }

        /// <summary>
        /// Obtient l'identifiant de la plateforme.
        /// </summary>
        int  ValnetiaId { get; }

        /// <summary>
        /// Obtient ou positionné the Password
        /// </summary>
        string Password { get; set; }

        /// <summary>
        /// Obtient Sliding expiration.
        /// </summary>
        TimeSpan SlidingExpiration { get; }

        /// <summary>
        /// Obtient the SecurityKey.
        /// </summary>
        string SecurityKey { get; }
    }
}
