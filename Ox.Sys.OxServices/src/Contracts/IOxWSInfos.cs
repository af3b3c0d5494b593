using System;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represcent an Ox webserice (contract)
    /// </summary>
    /// <mprivate>
    public interface IOxWSInfos : _IOxWSMemberInfo
    {
        /// <summary>
        /// reference to the parenet IOxWSAssmeblies Contract
        /// </summary>
        IOxWSAssemblyInfo WSAssemblyContract { get; }

        /// <summary>
        /// Defines the type of the web service
        /// </summary>
        Type TypeOfContract { get; }

        /// <summary>
        /// Defines the exposed group id
        /// </summary>
        int OxGroupeId { get; }

        /// <summary>
        /// Defines the id named root id. Idnetify the methods by their id
        /// This allows the implementation of our object model.
        /// </summary>
        IOxIdMethodInfo[] IdMethods { get; }

        /// <summary>
        /// Retourne le tableau des fonction referentié dans le WebServices
        /// </summary>
        IOxWSMethodInfos[] WSMethod { get; }

        /// <summary>
        /// Virtual methods (CURD bases)
        /// </summary>
        IOxWSVirtualMethodInfos[] VirtualWSMethod { get; }

        /// <summary>
        /// Permet de recupere une methode via son nom clé de reférenxement
        /// Element de reéfrentiel encredé dans l'objet IOxServiceAccessController.WSDictonary.WSMehtoInfos
        /// </summary>
        /// <param name="name">Le nom de la cle</param>
        /// <returns>la methode WS cherchée </returns>
        IOxIdMethodInfo FindWSMethodByRef(string name);

        /// <summary>
        /// Permet de recupere une methode via son nom 
        /// </summary>
        /// <param name="name">Le nom de la methode</param>
        /// <returns>la methode WS cherchée </returns>
        IOxIdMethodInfo FindWSMethodByName(string name);

        /// <summary>
        /// Permet de recupére la list des methods associé à l'identifiant OxID.
        /// Basicament, un identifant peut avoir plusieurs methode associé qui ont des signatures différentes
        /// </summary>
        /// <param name="oxId">l'identifiant OxID</param>
        /// <returns>Retours IOxWSMehtodInfos[] or null</returns>
        IOxIdMethodInfo[] FindAllWSMethod(int oxId);

        /// <summary>
        /// Permet de savoire si la method existe par son nom de reférencement
        /// </summary>
        /// <param name="methodRefName">Nom du contract method dans le dictionnaire( voir dictionnaire)</param>
        /// <returns>true pout le oui false pour le non</returns>
        bool ContainsWSMethodByRef(string methodRefName);
    }
}
