namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using System;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;

    /// <summary>
    /// Interface d'initialisation d'un plug_in
    /// </summary>
    public interface IOxPlugInLoaderSetup  {
        /// <summary>
        /// Obtient ou modifie l'identité.
        /// </summary>
        /// <value>
        /// <c>L'identité</c> correspond à l'identité qui a demande l'instanciation d'un plug_in.
        /// </value>
        IWSIdentity Identity { get; set; }
        /// <summary>
        /// Obtient l'autorisation de positionné l'identité.
        /// </summary>
        /// <value>La valeur qui indique si il est possible de positionner l'identité.</value>
        bool SetIdentity { get; }

        /// <summary>
        /// Obtient ou modifie l'attribut qui indique le nom d'application
        /// </summary>
        /// <value>Nom de l'application</value>
        string ApplicationName { get; set; }
        /// <summary>
        /// Obtient ou modifie l'attribut qui indique le titre d'application
        /// </summary>
        string Title { get; set; }
        /// <summary>
        /// Obtient ou modifie le fichier de configuration 
        /// </summary>
        /// <value>Le chemin + nom de l'assembly</value>
        string ConfigurationFile { get; set; }
        /// <summary>
        /// Obtient ou modifie le partage d'assembly indique si le principal assemlby doit être partager
        /// </summary>
        bool AllowSharingAssembly { get; set; }
        /// <summary>
        /// Obtient ou modifie le fichier de configuration 
        /// </summary>
        /// <value>Le chemin + nom de l'assembly</value>
        string ConfigurationFileRoot { get; set; }
        /// <summary>
        /// Obtient ou modifie le type du gestionnaire de configuration.
        /// </summary>
        /// <value>
        /// Le <c>Type</c> doit dérivé de <seealso cref="OxConfigurationManagerBase"/>
        /// </value>
        string TypeOfConfManager { get; set; }

        /// <summary>
        /// Obtient ou modifie le partage de l'identité
        /// </summary>
        bool SharingWSIdentity { get; set; }
        /// <summary>
        /// Obtient ou modifie la copie fantôme des fichiers
        /// </summary>
        bool ShadowCopyFiles { get; set; }
        /// <summary>
        /// Obtient ou modifie le partage du fichier de configuration
        /// </summary>
        bool SharingConfigFile { get; set; }

        /// <summary>
        /// Obtient ou modifie Le debogage
        /// </summary>
        bool Debug { get; set; }

        /// <summary>
        /// Obtient ou modifie le démarrage du scheduler
        /// </summary>
        bool StartScheduler { get; set; }


        /// <summary>
        /// Obtient ou modifie le mode d'exploitation.
        /// </summary>
        DataPlugModeEnum DataPlugMode { get; set; }

        /// <summary>
        /// Obtient ou modifie l'indication d'un site déployé par copie.
        /// </summary>
        bool IsXCopySite { get; set; }
        /// <summary>
        /// Obtient ou modifie la liste [Culture,Traduction] de l'application
        /// </summary>
        /// <value>La traduction pour la la gestion des messages Srtitle</value>
        IOxSRTitlePlugIn[] SRTitles { get; set; }

        /// <summary>
        /// Obtient ou modifie le fichier de passerelle associé au plug_in
        /// </summary>
        /// <value>le chemin d'accès complet du fichier de passerelle plug_in</value>
        string FilePlugIn { get; set; }
    }

}
