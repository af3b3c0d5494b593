namespace Ox.Sys.OxComponentModel.OxPlugIn {
    using System;

    /// <summary>
    /// Énumeration des modes d'executions.
    /// </summary>
    [Flags]
    public enum OxPlugInExecutionMode  {
        /// <summary>
        /// Mode par défaut 
        /// </summary>
        /// <value>
        /// Il est exécuté dans le même répertoire de l'application principale.
        /// </value>
        DirectoryApp=0x1,
        /// <summary>
        /// Le répertoire de travail est associé à l'instance du processus. 
        /// </summary>
        ApplicationData=0x2,
        /// <summary>
        /// Le répertoire de travail est associé à toute application sur l'ordinateur.
        /// </summary>
        CommonApplicationData=0x4,
        /// <summary>
        /// Mode d'exécution est dans un répertoire temporaire.
        /// </summary>
        DirectoryTemp=0x8,
        /// <summary>
        /// Mode d'execution est un répertoire autre que le précédent.
        /// </summary>
        Other=0x10,
        /// <summary>
        /// Tous les répertoires sont disponibles.
        /// </summary>
        AllDirectories=0xff,
        /// <summary>
        /// Tous les répertoires sauf Application.
        /// </summary>
        NotDirectoryApp=0x1e,
        /// <summary>Plug-in in the application's own directory.</summary>
        MAINDIRECTORY=0x100,
        /// <summary>Plug-in in a plug-in directory outside the application's directory.</summary>
        PLUGINDIRECTORY=0x200,
        /// <summary>Plug-in in a sub-directory of the application's directory.</summary>
        PLUGINSUBDIRECTORY=0x400,
        /// <summary>Plug-in fetched from the web into a sub-directory.</summary>
        WEBGETPLUGINSUBDIRECTORY=0x800,
        /// <summary>Add-on of the application.</summary>
        ADDON=0x1000,
        /// <summary>Web plug-in in a sub-directory.</summary>
        WEBPLUGINSUBDIRECTORY=0x2000,
        /// <summary>Web-service plug-in in a sub-directory.</summary>
        WEBSERVICEPLUGINSUBDIRECTORY=0x4000,
        /// <summary>Web plug-in directory.</summary>
        WEBPLUGINDIRECTORY=0x8000,
        /// <summary>Runs as a plug-in in its own AppDomain.</summary>
        PlugIn=0x10000,
        /// <summary>Runs in the client application.</summary>
        Client=0x20000,
        /// <summary>Runs in a web service.</summary>
        WebService=0x40000,
        /// <summary>Runs in a web service on Linux.</summary>
        LinuxWebService=0x80000,
        /// <summary>Runs in a Windows service.</summary>
        WindowService=0x100000
    }
}
