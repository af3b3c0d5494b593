namespace Ox.Sys.OxSecurity {
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.Network;

    /// <summary>
    /// Interface IWSIdentity
    /// </summary>
    public interface IWSIdentity {
        /// <summary>
        /// Nom du site correspondant à l'identité.
        /// </summary>
        string SiteName { get; }

        /// <summary>
        /// Obtient le token du site correspondant à l'identité.
        /// <para>
        /// Le token correspond a un nom unique identifiant un site.
        /// </para>
        /// </summary>
        string Token { get; }

        /// <summary>
        /// Obtient le status.
        /// </summary>
        /// <value>The status.</value>
        AuthenticationStatusCode Status { get; }

        /// <summary>
        /// Obtient une valeur indiquant l'identifiant du compte.
        /// </summary>
        /// <value>The account id.</value>
        int AccountId { get; }

        /// <summary>
        /// Obtient un nombre identifiant la langue.
        /// </summary>
        /// <value>The lang id.</value>
        int LangId { get; }

        /// <summary>
        /// Obtient l'information de culture de la langue.
        /// </summary>
        string IsoLang { get; }

        /// <summary>
        /// Obtient le code iso du pays d'appel.
        /// <para>Cette valeur est définie dans 'en-GB' , modifie par la locale en fonction des informations demandé
        /// en entrée 'en-GB','fr-MQ'</para> 
        /// </summary>
        string CountryISOCode { get; }

        /// <summary>
        /// Obtient le code de la monnaie.
        /// </summary>
        int CurrencyCode { get; }

        /// <summary>
        /// Email
        /// </summary>
        string Email { get; }

        /// <summary>
        /// Obtient l'indicateur d'identitié administrateur.
        /// </summary>
        bool IsAdmin { get; }

        /// <summary>
        /// Obtient l'adhérent Open Entreprise(l'indicateur d'appartenance).
        /// </summary>
        bool IsOpenEntreprise { get; }

        /// <summary>
        /// Obtient la Security Key
        /// </summary>
        string SecurityKey { get; }

        /// <summary>
        /// Obtient ou modifie  l'indicateur de l'instnace munti-instance
        /// </summary>
        /// <value>
        ///  si l'indicateur de l'instnace munti-instance positionner à 0(valeur par défaut)
        /// l'utilisateur à accès à toutes les instances sinon il n'a accès qu'à l'instance spécifique qui correspond à la valeur.
        /// </value>
        int InstanceID { get; set; }
    }
}
