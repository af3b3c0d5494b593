using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxSecurity;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent the definition of a WebService ressources
    /// </summary>
    /// <mprivate>
    public interface IOxServiceAccessController : IITCSyncClasse
    {
        /// <summary>
        /// Determines whether access cache is active
        /// </summary>
        bool AccessCacheActive { get; }

        /// <summary>
        /// Retourne un objet qui gere la cache des authoristion.
        /// </summary>
        IOxCachedAuthorization CachedAuthorization { get; }

        /// <summary>
        /// Retourne le dictionnaire des webService
        /// </summary>
        IOxWSDictonary WSDitionary { get; }

        /// <summary>
        /// Ajoute uune methode à la list des methodes
        /// </summary>
        /// <param name="identity">Represent le groupe et les identifiants OxSession</param>
        /// <param name="wsMethod">La methode webservice</param>
        /// <param name="key">La clef du WS</param>
        void AddWSMethodInfos(IWSIdentity identity, IOxWSMethodInfos wsMethod, object key);

        /// <summary>
        /// Supprime une methode de la list des methodes
        /// </summary>
        /// <param name="identity">Represent le groupe et les identifiants OxSession </param>
        /// <param name="key">La cle de la methode dans la collection</param>
        void RemoveWSMethodInfos(IWSIdentity identity, object key);

        /// <summary>
        /// Permet de savoir si la methode existe dans la collection des methodes
        /// </summary>
        /// <param name="identity">Represent le groupe et les identifiants OxSession </param>
        /// <param name="key">La cle de la methode dans la collection</param>
        /// <returns>True si la methode existe dans la collection sinon false</returns>
        bool ContainsWSMethodInfos(IWSIdentity identity, object key);

        /// <summary>
        /// Permet de recupere une methode dans la collection
        /// </summary>
        /// <param name="identity">Represent le groupe et les identifiants OxSession</param>
        /// <param name="key">La cle de la methode demandé</param>
        /// <returns>retourne les info de la methode correspondant a la clé, sinon NULL</returns>
        IOxWSMethodInfos GetWSMethodInfos(IWSIdentity identity, object key);

        /// <summary>
        /// Permet de récupérer un WSMethodInfo à partir d'un objet (callContext) qui contiendra soit
        /// le nom de la methode ou directement les information de WSMethodInfo.
        /// </summary>
        IOxWSMethodInfos FindWSMethodInfos(IWSIdentity identity, object callContext);

        /// <summary>
        /// Fournit la clef représentant le call contect
        /// </summary>
        object GetKey(IWSIdentity identity, object callContext);

        /// <summary>
        /// Permet de savoir si l'utilisateur connecté posséde les droits d'execution d'une methode webervice
        /// </summary>
        /// <param name="wsMethod">La methode webservice</param>
        /// <param name="identity">Represent le groupe et les identifiants OxSession</param>
        /// <returns>Retourne TRUE si l'utilisateur possede le droit sinon retourne FALSE</returns>
        bool Authorized(IOxWSMethodInfos wsMethod, IWSIdentity identity);

        /// <summary>
        /// Permet de savoir si l'utilisateur connecté posséde les droits d'execution d'une methode webervice à partir
        /// de l' identifiant du webservice et du nom de la methode
        /// </summary>
        /// <param name="identity">Represent le groupe et les identifiants OxSession</param>
        /// <param name="callContext">Nom de la methode</param>
        bool Authorized(IWSIdentity identity, object callContext);

        /// <summary>
        /// Checks rights at the level of a whole web service rather than one method. Note the
        /// argument order: the info comes first, as in the method overload, while the callContext
        /// overload takes the identity first. Overload resolution relies on these distinct types.
        /// Passing a method info here would still bind to the method overload, because
        /// IOxWSMethodInfos is more specific than IOxWSInfos.
        /// </summary>
        bool Authorized(IOxWSInfos wsInfo, IWSIdentity identity);
    }
}
