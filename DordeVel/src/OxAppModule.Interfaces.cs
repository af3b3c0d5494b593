using System.Collections.Generic;
using System.Windows.Forms;
using IxdeNia.Sys;
using DordeVel.Configuration;
using System.Collections;

namespace DordeVel
{
    #region SRDoc
    /// <summary>
    /// Contract of a configured module: Init receives the application, and Dispose releases it at
    /// shutdown.
    /// </summary>
    public interface IOxAppModule
    {
        void Init(IOxApplication context);

        void Dispose();
    } 
    #endregion


    #region Source
    /// <summary>
    /// Définit le contrat pour les enregistrements des modules.
    /// </summary>
    #endregion
    #region SRDoc
    /// <summary>
    /// Délcare le contrat pour les enregistrements des modules.
    /// </summary>
    #endregion
    public interface IOxAppModuleCollection : ICollection
    {
        /// <summary>
        /// Names usable with Get(string) and the string indexer.
        /// </summary>
        string[] AllKeys { get; }
                              


        /// <summary>
        /// Index-based access; GetKey(index) gives the matching name.
        /// </summary>
        IOxAppModule Get(int index);

        /// <summary>
        /// Name is the reference set in the module configuration.
        /// </summary>
        IOxAppModule Get(string name);

        string GetKey(int index);

        #region SRDoc
        /// <summary>
        /// Retourne le neme IOxAppModule en fonction de l'index.
        /// </summary>
        /// <param name="index">Le neme index</param>
        /// <returns>Retourne le Xieme en fonction de l'index</returns>
        #endregion
        IOxAppModule this[int index]
        {
            get;
        }

        #region SRDoc
        /// <summary>
        /// Retourne le module en fonction du nom-référence-libellé.
        /// </summary>
        /// <param name="name">Le nom-reférence-libellé définit dans le fichier de configuration du module.</param>
        /// <returns>Retourne le module en fonctions du nom de référence.</returns>
        #endregion
        IOxAppModule this[string name]
        {
            get;
        }



    }
}
