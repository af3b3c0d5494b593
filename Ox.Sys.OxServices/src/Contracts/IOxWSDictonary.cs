using IxdeNia.Sys.Interfaces;
using System;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent a repot of all the webservice in the assembly (internal) see ICODictionnary.
    /// This is the object used to find a webServices. Find can be done via its name
    /// or its type
    /// </summary>
    /// <mprivate>
    public interface IOxWSDictonary 
    {
        /// <summary>
        /// Determines whether the dictionay is closed in writing
        /// </summary>
        bool ReadOnly { get; }

        /// <summary>
        /// Retourne les webservice contenue dans les assemblies gestionnaire
        /// </summary>
        IOxWSAssemblyInfo[] WSAssemblyInfo { get; }

        /// <summary>
        /// retourne la list des WebServices Out Assembly
        /// </summary>
        IOxWSInfos[] WSInfos { get; }

        /// <summary>
        /// Permet de recupere le webServices cherché par son nom
        /// demande
        /// </summary>
        /// <param name="name">Le nom du webService</param>
        /// <returns>Le webService trouvé</returns>
        IOxWSInfos FindByName(string name);

        /// <summary>
        /// Permet de recupere le webServices cherché par le type du webservice
        /// demande
        /// </summary>
        /// <param name="typeOfService">Type du Webservice</param>
        /// <returns>Le webService trouvé</returns>
        IOxWSInfos FindByType(Type typeOfService);

        /// <summary>
        /// Retourne uen arrya de WebService associé au Groupe
        /// </summary>
        /// <param name="oxGroupId">id du groupe</param>
        /// <returns>le tableau de webservice</returns>
        IOxWSInfos[] FindAll(int oxGroupId);

        /// <summary>
        /// Permet de savoir qu'il y a un WS contenu dans mon assembly de notification OUT
        /// </summary>
        /// <param name="name">Le nom du webService</param>
        /// <returns>true si le WS existe</returns>
        bool Contains(string name);

        /// <summary>
        /// Permet de savoir si il y a un WS contenu dans mon assembly de notification OUT
        /// </summary>
        /// <param name="typeOfService">Type du Webservice</param>
        /// <returns>true si le WS existe</returns>
        bool Contains(Type typeOfService);

        /// <summary>
        /// Liste des groupId actuelement réfenecées par le dictinnaire.
        /// </summary>
        int[] RegisteredOxGroupID { get; }
    }
}
