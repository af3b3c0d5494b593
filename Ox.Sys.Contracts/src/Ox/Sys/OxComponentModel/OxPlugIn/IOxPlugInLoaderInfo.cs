namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using Ox.Sys.OxSecurity;

    /// <summary>
    /// Interface decrivant les information necessaire au démarrage. 
    /// </summary>
    public interface IOxPlugInLoaderInfo : IOxCommandIdInfo, _IOxAddOnInformation {
        /// <summary>
        /// Obtient ou modifie l'indication de partage d'une identité.
        /// </summary>
        /// <value>La valeur indicative de partage d'une identité.</value>
        bool SharingMandatoryWSIdentity { get; }
        /// <summary>
        /// Obtient ou modifie l'indication de partage d'une identité.
        /// </summary>
        /// <value>La valeur indicative de partage d'une identité.</value>
        bool AllowSharingWSIdentity { get; }
        /// <summary>
        /// Obtient l'autorisation de positionné l'identité.
        /// </summary>
        /// <value>La valeur qui indique si il est possible de positionner l'identité.</value>
        bool AllowSetIdentity { get; }
        /// <summary>
        /// Obtient ou modifie un attribut indique l'héritage obligatoire de la configuration
        /// </summary>
        bool InheritsMandatoryConf { get; }
        /// <summary>
        /// Obtient ou modifie le mode d'execution du plug_in.
        /// </summary>
        /// <value>le mode d'execution du plug_in.</value>
        OxPlugInExecutionMode ExecutionMode { get; }
        /// <summary>
        /// Obtient ou modifie le mode de gestion de fichier de configuration.
        /// </summary>
        /// <value>
        /// <see cref="OxPlugInConfFileMode"/> : aucun, priorité au plug_in,
        /// priorité à l'application ou gestion de l'intégrité.
        /// </value>
        OxPlugInConfFileMode ConfFileMode { get; }
        /// <summary>
        /// Obtient ou modifie le mode d'isolation de l'application hote.
        /// </summary>
        OxIsolationMode IsolationMode { get; }


        /// <summary>
        /// Obtient ou modifie le mode d'execution du plug_in.
        /// </summary>
        /// <value>le mode d'execution du plug_in.</value>
        OxPlugInExecutionMode CurrentExecutionMode { get; }
    }
}
