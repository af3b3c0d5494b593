using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DordeVel.Configuration;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys;

namespace DordeVel
{
    #region Source
    /// <summary>
    /// Lifecycle events of the application, listed roughly in the order the summaries describe:
    /// init, context, lock, behavior, main form, finalize.
    /// </summary>
    public interface IOxApplicationEvents
    {
        /// <summary>
        /// $Evénement lancé après l'initialisation de l'application
        /// </summary>
        #region SRDoc
        /// <summary>
        /// interne à Ox.Net
        /// </summary>
        #endregion
        event OxApplicationHandler OnAfterInit;

        /// <summary>
        /// $Evénement lancé avant l'initialisation du context de l'application
        /// </summary>
        event OxApplicationHandler BeforeInitContexAsync;

        /// <summary>
        /// $Evénement lancé après l'initialisation du context de l'application
        /// </summary>
        event OxApplicationHandler AfterInitContexAsync;

        /// <summary>
        /// $Evénement lancé avant le traitement du locker
        /// </summary>
        event OxApplicationHandler BeforeLockApp;

        /// <summary>
        /// $Evénement lancé aprèsle traitement du locker
        /// </summary>
        event OxApplicationHandler AfterLockApp;

        /// <summary>
        /// $Evènement lancé quand l'application a été lockée
        /// </summary>
        event OxApplicationHandler ApplicationLock;



        /// <summary>
        /// $Evénement lancé avant le traitement du comportement de l'application
        /// </summary>
        event OxApplicationHandler BeginInitBehavior;

        /// <summary>
        /// $Evénement lancé après le traitement du comportement de l'application
        /// </summary>
        event OxApplicationHandler EndInitBehavior;

        /// <summary>
        /// $Evénement lancé en fin de l'initialisation de l'application
        /// </summary>
        event OxApplicationHandler OnEndInit;

        /// <summary>
        /// $Evénement lancé pour instancier la form principale de l'application
        /// </summary>
        event OxApplicationHandler CreateMainForm;

        /// <summary>
        /// Counterpart of CreateMainForm for the demo flow.
        /// </summary>
        event OxApplicationHandler CreateMainFormDemo;


        /// <summary>
        /// $Evénement lancé en fin de l'application
        /// </summary>
        event OxApplicationHandler OnFinalize;
    }
    #endregion

    #region Source
    /// <summary>
    /// Events raised while the initialization context is being built.
    /// </summary>
    public interface IOxInitContextEvents
    {
        event OxApplicationHandler OnInitialize;
        event OxApplicationHandler OnCreateApplication;
        event OxApplicationHandler OnCreateListenerError;
        event OxApplicationHandler OnCreateContextApplication;
    }
    #endregion

    #region Source
    /// <summary>
    /// Same events as IOxInitContextEvents, with connector selection in place of OnInitialize.
    /// </summary>
    public interface IOxInitDemoContextEvents
    {
        event OxApplicationHandler OnSelectionConnectorToLoad;
        event OxApplicationHandler OnCreateApplication;
        event OxApplicationHandler OnCreateListenerError;
        event OxApplicationHandler OnCreateContextApplication;
    }
    #endregion

    #region Source
    /// <summary>
    /// Plugin and quick-connect events; the unload-after and load-after events use
    /// LoadPlugInHandler, the others OxApplicationHandler.
    /// </summary>
    public interface IOxContextApplicationContextEvents
    {

        event OxApplicationHandler OnBeforePluginloaded;
        /// <summary>
        /// Uses LoadPlugInHandler rather than OxApplicationHandler, so handlers must match the
        /// other delegate.
        /// </summary>
        event LoadPlugInHandler OnAfterPluginUnloaded;
        event LoadPlugInHandler OnAfterPluginLoaded;
        event OxApplicationHandler OnBeforePluginUnloaded;

        event OxApplicationHandler OnDataPlugModeChanged;
        event OxApplicationHandler OnAfterConnectionIsActive;
        event OxApplicationHandler OnEndConfigurationQuickConnect;
        event OxApplicationHandler OnCancelConfigurationQuickConnect;
        event OxApplicationHandler OnErrorLoadingUnloadingConnector;
        event OxApplicationHandler OnBeforeReLoadAllPlugin;

        event OxApplicationHandler OnCloseQuickConnectForm;
        
        /// <summary>
        /// All parameters are optional: with none given it raises the startDataPlugQuickConnect
        /// state with null sender and args.
        /// </summary>
        void DoEvent(DataPlugQuickConnectStatesEnum dataPlugDemoModeStatesEnum=DataPlugQuickConnectStatesEnum.startDataPlugQuickConnect, object sender=null, object args=null);
        
    }
    #endregion

    #region Source
    /// <summary>
    /// Représente les attributs du domaine applicatif.
    /// </summary>
    public interface IOxApplicationContext : ISupportInitialize, IITCSyncClasse, IITCClassInstance, IITCInstance, IITCObject, IITCDisposable, IDisposable, IITCBaseObject
    {
        #region SRDoc
    /// <summary>
        /// Vient s'ajoute à l'interface IDictionary.
        /// </summary>
        /// <param name="key">Nom de la clé</param>
        /// <returns>true s'il le filtre existe sinon false</returns>
#endregion
        bool ContainsKey(string key);

        #region SRDoc
        /// <summary>
        /// Obtient le paramètre en fonction de sa clé.
        /// </summary>
        /// <param name="key">Nom de la clé.</param>
        /// <returns>La valeur du paramètre si le paramètre existe sinon NULL.</returns>
        #endregion
        string GetArg(string key);

        #region SRDoc
        /// <summary>
        /// Obtient la valeur d'un paramètre en fonction de sa clé
        /// </summary>
        /// <param name="key">Nom de la clé</param>
        /// <param name="defaultValue">Valeur par défaut en cas d'absence du paramètre défini par la clé.</param>
        /// <returns>Retourne la valeur du paramètre point s'il existe dans le tableau des arguments passés en paramètre lors 
        /// du démarrage de l'application . Si le paramètre existe dans la collection des arguments son cross oblige 
        /// la valeur par défaut passé en paramètre.
        ///<para>Si le paramètre n'existe pas la valeur par défaut est en cas d'absence de la clé est 
        ///also point si le paramètre n'existe pas dans la collection des arguments cette dernière valeur s'applique.
        ///</para>
        /// </returns>
        #endregion
        string GetArg(string key, string defaultValue);


        #region SRDoc
        /// <summary>
        /// Retourne les arguments passés au démarrage de l'application
        /// </summary>
        #endregion
        string[] Args
        {
            // Raw startup arguments; GetArg looks keys up in them.
            get;
        }

        #region SRDoc
        /// <summary>
        /// Indique si le type de la form derivant de la classe <see cref="DordeVel.OxForm"/> est défini.
        /// </summary>
        /// <returns>Retourne la valeur true si le type de la form derivant de la classe <see cref="DordeVel.OxForm"/> est défini 
        /// else false </returns>
        ///<remarks>Indispensable pour la localisation. Les ressources de langages liés à la Form utilisateur dépendent
        /// de la valeur retournée par la propriété <see cref="RefUserTypeOfForm"/> et plus spécifiquement de son namespace.
        ///Cette propriété retourne également la valeur true si la classe de code de l'application derive elle aussi
        /// de la classe abstraite <see cref="DordeVel.OxForm"/>.
        /// </remarks>
        #endregion
        bool IsOxFormType
        {
            get;

        }

        #region SRDoc
        /// <summary>
        /// Indique si la form principale de l'application est défini
        /// </summary>
        #endregion
        bool MainFormDefined
        {
            get;
        }

        #region SRDoc
        /// <summary>
        /// Indique que l'iniatialiation est terminée 
        /// </summary>
        /// <remarks>Plus spécifiquement indique que l'initialisation de la class Application 
        /// est fini également que les composants d'applications aint été initialisés.
        /// </remarks>
        #endregion
        bool InitDone
        {
            get;
        }

        #region SRDoc
        /// <summary>
        /// Retourne les informations de la métaclasse de <see cref="P:MainForm"/>.
        /// </summary>
        /// <returns>La métaclasse de la form de l'application.</returns>
        #endregion
        ITCInfosClass InfosMainForm
        {
            get;
        }


        #region SRDoc
        /// <summary>
        /// Indique qu'il s'agit ou non du gestionnaire de configuration global de l'application en mode Net Server
        /// avec activation de plugin.
        /// </summary>
        /// <returns>Retourne la valeur true s'il s'agit du gestionnaire de configuration de l'application 
        /// else false.
        ///<para><code><b>Note :</b>$note$[RefNote_200708291630]</code></para>
        ///</returns>
        /// <seealso cref="DordeVel.RefNotes.RefNote_200708291630"/>
        #endregion        
        bool IsGlobalConfManager
        {
            get;
        }


        #region SRDoc
        /// <summary>
        ///Retourne la propriété d'accès aux informations de configuration.
        /// </summary>
        #endregion
        IWrapperConfigManager ConfManager
        {
            get;
        }


        #region SRDoc
        /// <summary>
        /// Retourne le gestionnaire de configuration global de l'application.
        /// </summary>
        ///<returns>Le gestioniare de configuration global de l'application.</returns>
        #endregion
        IWrapperConfigManager GlobalConfigManager
        {
            get;
        }

        #region SRDoc
        /// <summary>
        /// Controle et défini l'utilisation du service interne Ox.Net (Scheduler).
        /// </summary>
        /// <remarks>
        /// Il est preferable d'utiliser directment le booleen et non la methode d'acces qui peut etre amenée à être redéfini.
        /// </remarks>
        #endregion
        bool StartScheduler
        {
            // The summary asks callers to use the stored boolean directly rather than an accessor
            // that may be overridden.
            get;
            set;
        }


        #region SRDoc
        /// <summary>
        /// Gestion Copy du site
        /// Pour les Child Form
        /// Site accessible seulement en lecture.
        /// Gestion des soustitres de la page d'acceuil
        /// </summary>
        #endregion
        bool IsXCopySite
        {
            get;
            set;
        }


        DordeVel.Configuration.IOxSettingApplication Setting
        {
            get;
        }


        Form MainForm
        {
            get;
        }

        /// <summary>
        /// Settable, unlike DataPlugQuickConnectStates, which changes only through
        /// SetDataPlugQuickConnectState.
        /// </summary>
        DataPlugModeEnum DataPlugMode
        {
            get;set;
        }

        DataPlugQuickConnectStatesEnum DataPlugQuickConnectStates
        {
            get;
        }

        /// <summary>
        /// Only declared way to change DataPlugQuickConnectStates.
        /// </summary>
        void SetDataPlugQuickConnectState(DataPlugQuickConnectStatesEnum dataPlugDemoModeStatesEnum);

        IOxContextApplicationContextEvents Events
        {
            get;
        }

        /// <summary>
        /// Same signature and defaults as IOxContextApplicationContextEvents.DoEvent.
        /// </summary>
        void DoEvent(DataPlugQuickConnectStatesEnum dataPlugDemoModeStatesEnum=DataPlugQuickConnectStatesEnum.startDataPlugQuickConnect, object sender=null, object args=null);

        /// <summary>
        /// Plugin name given at startup; IOxApplicationArgs.PluginToLoad exposes it to handlers.
        /// </summary>
        string PlugInToLoad
        {
            get;
            set;
        }

    }
    #endregion
}
