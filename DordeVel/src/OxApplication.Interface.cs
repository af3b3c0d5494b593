using System;
using System.Windows.Forms;
using DordeVel.Configuration;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;

#if SERVER_COMPILE
using System.Web;
#endif

#region SRDoc
namespace DordeVel
{
    /// <summary>
    /// Représente la classe de base de la l'application.
    /// </summary>
    /// <remarks>La classe OxApplication est une classe qui permet de :
    /// <para>- Configurer l'application</para>
    /// <para>- Gérer les conditions d'exécution de l'application</para>
    /// <para>- Supprimer les verrous de l'application lors de la finalisation de l'application.</para>
    /// </remarks>
    /// <example>
    /// <para>Exemple d'utilisation</para>
    /// <para>Table des matières</para>
    /// <list type="number">
    /// <item>Programme principal : Démarrer l'application</item>
    /// <item>Classe Application : Redéfinir la Form principale</item>
    /// </list>
    /// <br />
    /// <para>Programme principal</para>
    /// <code>
    /// namespace PressBook
    /// {
    ///     static class Program
    ///     {
    ///         /// <summary>
    ///         /// Point d'entree principal de l'application.
    ///         /// </summary>
    ///         [STAThread]
    ///         static void Main()
    ///         {
    ///             Application a = new Application();
    ///             a.Execute();
    ///         }
    ///     }
    /// }
    /// </code>
    /// <br />
    /// <para>Classe Application</para>
    /// <code>
    /// using System;
    /// using System.Collections.Generic;
    /// using System.Linq;
    /// using System.Text;
    /// using System.Windows.Forms;
    /// using IxdeNia.Sys;
    /// using Ox.Sys.OxLog;
    /// using DordeVel;
    /// 
    /// namespace PressBook
    /// {
    ///     class Application : OxApplication
    ///     {
    ///         protected override void OnUnhandledExceptionByTread(Exception ex)
    ///         {
    ///             string messageImp = String.Format("[{0}][{1}] - {2}", DateTime.Now.ToLongDateString(), DateTime.Now.ToLongTimeString(), "Erreur fatale");
    ///             messageImp = messageImp + "\n" + ox.Exceptionutils.GetExceptionMessage(ex);
    ///             Log(messageImp);
    ///         }
    ///         
    ///         protected override Form OnInitMainForm(Form existingMainForm)
    ///         {
    ///             FormPressBook fPressBook = existingMainForm as FormPressBook ?? new FormPressBook();
    /// 
    ///             return fPressBook;
    ///         }
    /// 
    ///         protected override void OnInitConf(IMainApplication context)
    ///         {
    ///             // Faire la configuration de base nécessaire
    ///             // La configuration de base définie dans l'application.exe ne doit pas être exploiter par la classe
    ///             // derivant de IMainApplication.
    ///             // La fonction de cette méthode est de charger des valeurs de configuration supplémentaires au sens
    ///             // de la gestion de l'application.
    ///             // Par exemple : Vous développer un outils que vous voulez contrôler lui permettant d'être dépendant ou
    ///             // pas en charge des infos de configuration.
    /// 
    ///             DordeVel.Configuration.OxSetting.Init_DeveloperSetting(Whoami.BinaryFileName + ".config", "ProjetPressBook");
    /// 
    ///             // Ensuite on consulte la valeur par devloppeur.
    /// 
    ///             base.OnInitConf(context);
    /// 
    /// 
    ///             // L'architecture des classes de configuration
    /// 
    ///             //- ApplicationSchema
    ///             //	L'interface qui  se charge de configurer l'application.
    /// 
    ///             //- ApplicationConf
    ///             //	L'interface qui permet de gérer les sections personnalsée de configuration.
    ///             //	Ici les sections personnalisées par développeurs sont définis, en fonction des besoins de chaque développeurs.
    /// 
    ///             //- ApplicationConfigAttribute
    ///             //	Les propritétés des attributs de section.
    /// 
    ///             //- IApplicationConfObject
    ///             //	Un canevasse qui est implémenter via TCConfigurationElement.
    ///             //	Cet objet s'occupe de gérer les les validations et les conversions des valeurs des sections.
    /// 
    ///             //- OxSetting
    ///             //	Une classe qui encapsulé les accès à la configuration.
    ///         }
    /// 
    ///         protected override void OnInitialize(IMainApplication context)
    ///         {
    /// 
    ///         }
    ///     }
    /// }
    /// </code>
    /// <br />
    /// <para>Ensuite il est possible de redéfinir les propriétés suivantes :</para>
    /// <list type="number">
    /// <item>ConfFilename</item>
    /// <item>AppTitre</item>
    /// <item>AppMutexName</item>
    /// <item>ParamExtractor</item>
    /// <item>UseTracingExceptionMessage</item>
    /// <item>LibelleTitreExceptionBox</item>
    /// </list>
    /// <para>Et les méthodes suivantes :</para>
    /// <list type="number">
    /// <item>OnUnhandledExcepionByThread</item>
    /// <item>OnInitMainFrom</item>
    /// <item>OnSave</item>
    /// <item>OnErrorSave</item>
    /// </list>
    /// </example>
    /// <seealso cref="DordeVel.OxForm"/>
    /// <seealso cref="DordeVel.Configuration.OxSetting"/>
    #endregion
    #region Source
    public interface IOxApplication : IOxObject, IITCObject, IITCDisposable, IITCBaseObject, IOxApplicationEvents, IITCSyncClasse
    {
        /// <summary>
        /// Retourne le contexte de l'application.
        /// </summary>
        IOxApplicationContext ContextApplication { get; }

        /// <summary>
        /// Retourne les modules applicatifs.
        /// </summary>
        IOxAppModule[] Modules { get; }

        /// <summary>
        /// Indique si l'application est démarré.
        /// </summary>
        bool IsRun { get; }

        /// <summary>
        /// Indier si l'application contient au moins un handler d'exception.
        /// </summary>
        bool AuthorizedHandler { get; }

        bool IsFinalized { get; }

        /// <summary>
        /// Vérouille le processus.
        /// </summary>
        /// <param name="idLockType">Id de type de vérouillage</param>
        /// <param name="nameProcess">Nom du processus</param>
        /// <returns>TRUE si le lock a été pris sinon FALSE</returns>
        IResult LockProcess(Guid idLockType,string nameProcess);

        /// <summary>
        /// Vérouille le processus.
        /// </summary>
        /// <param name="nameProcess">Nom du verrou</param>
        /// <returns>TRUE si le lock a été pris sinon FALSE</returns>
        IResult LockProcess(string nameProcess);

        /// <summary>
        /// Vérouille le processus.
        /// </summary>
        /// <param name="nameLockType">Nom du type de verrou</param>
        /// <param name="nameProcess">Nom du processus</param>
        /// <returns>TRUE si le lock a été pris sinon FALSE</returns>
        IResult LockProcess(string nameLockType, string nameProcess);

        /// <summary>
        /// Vérouille le processus.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="nameLockType">Nmame du type de verrou</param>
        /// <param name="instance">Instance</param>
        /// <param name="builderNameHandler">Delegate de construction du nom du processus</param>
        /// <returns>TRUE si le lock a été pris sinon FALSE</returns>
        IResult LockProcess<T>(string nameLockType, T instance, ITCGEventTypeSenderHandle<string, T> builderNameHandler);


        /// <summary>
        /// Dévérouille le processus.
        /// </summary>
        /// <param name="nameProcess">Nom du processus</param>
        void UnLock(string nameProcess);

        /// <summary>
        /// Dévérouille le processus.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance">Instance</param>
        /// <param name="builderNameHandler">Delegate de construction du nom du processus</param>
        void UnLock<T>(T instance, ITCGEventTypeSenderHandle<string, T> builderNameHandler);


        /// <summary>
        /// Indique si le processus est vérouillé
        /// </summary>
        /// <param name="nameProcess">Nom du processus</param>
        /// <returns>TRUE s'il est vérouillé sinon FALSE</returns>
        bool IsLock(string nameProcess);


        /// <summary>
        /// Indique si le processus est vérouillé
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="instance">Instance</param>
        /// <param name="builderNameHandler">Delegate de construction du nom du processus</param>
        /// <returns>TRUE s'il est vérouillé sinon FALSE</returns>
        bool IsLock<T>(T instance, ITCGEventTypeSenderHandle<string, T> builderNameHandler);

    }

}
#endregion
