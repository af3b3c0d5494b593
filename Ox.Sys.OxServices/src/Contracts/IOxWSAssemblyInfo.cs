using IxdeNia.Sys.Interfaces;
using System;
using System.Reflection;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent the definition of an Ox Wed service assembly
    /// </summary>
    /// <mprivate>
    public interface IOxWSAssemblyInfo :_IOxWSInfo
    {
        /// <summary>
        /// Retourne le tableau des Web Services
        /// </summary>
        IOxWSInfos[] WebServices { get; }

        /// <summary>
        /// Retourne l'assembly du contrat
        /// </summary>
        Assembly AssemblyContrat { get; }

        /// <summary>
        /// Permet de recupere le webServices par son nom
        /// demande
        /// </summary>
        /// <param name="name">Le nom du webService</param>
        /// <returns>Le webService trouvé</returns>
        IOxWSInfos Find(string name);

        /// <summary>
        /// Permet de recupere le webServices cherché par le type du webservice
        /// demande
        /// </summary>
        /// <param name="typeOfContractService">Type du Webservice</param>
        /// <returns>Le webService trouvé</returns>
        IOxWSInfos Find(Type typeOfContractService);

        /// <summary>
        /// Retourne uen arrya de WebService associé au Groupe
        /// </summary>
        /// <param name="oxGroupId">id du groupe</param>
        /// <returns>le tableau de webservice</returns>
        IOxWSInfos[] FindAll(int oxGroupId);
    }
}
