using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys.MessagingSystems;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary> IOxBaseAppDomain :: Interface privée</summary>
    internal interface _IOxBaseAppDomain : IOxBaseAppDomain, IITCIdInstance<_IOxIdentityAppDomain, _IOxBaseAppDomain>, ISupportInitialize, IITCObject
    {
        /// <summary>Retourne l'identité du domaine d'application </summary>
        _IOxIdentityAppDomain _Identity { get; }

        /// <summary> True si le serveur est initialisé </summary>
        bool IsInit { get; }
    }

    /// <summary> Classe virtuelle IOxAppDomain :: Interface privée - Ces instances sont les contrôleurs de domaines d'application  </summary>
    internal interface _IOxAppDomain : _IOxBaseAppDomain, IOxAppDomain 
    {
        /// <summary>Retourne le server du domaine d'application </summary>
        _IOxServerListener Server { get; }
    }

    /// <summary> Classe virtuelle IOxAppDomainChild :: Interface privée - Contrôle les plugins assemblies </summary>
    internal interface _IOxAppDomainChild : IOxAppDomainChild, _IOxBaseAppDomain
    {
        ///<summary> Démarrer le domaine d'application child </summary>
        void Run();

        /// <summary> Retourne ou assigne l'identity du messaging système</summary>
        IOxIdentityMessaging IdentityMessaging { get; set; }
        
        /// <summary>Retrie sync le domaine d'app child. Doit être appelé au début de la fonction OxAppDomProc de destination</summary>
        void Unload();
    }

    /// <summary>
    /// Remote manager of an application domain, marshaled by reference, so calls on it cross the
    /// domain boundary.
    /// </summary>
    internal interface _IManagerRemoteAppDomain : IOxLoader, IITCIdInstance<IOxIdentityAppDomain, IOxLoader>, IOxAppDomainComponent, IITCBaseMarshalByRefObject, IITCSyncClasse
    {
        /// <summary> Retourne le loader des assemblies</summary>
        IOxPlugInLoader PlugInLoader { get; }

        /// <summary>
        /// Replaces the identity used by the managed domain.
        /// </summary>
        void SetChangedIdentity(IWSIdentity newIdentity);

        void UnLoadAppDomain(IOxIdentityAppDomain identity);

        /// <summary>
        /// Reads the Guid that identifies the loaded assembly, the same key used by IsLoad and
        /// CountLoadedAssembly.
        /// </summary>
        Guid ReadAssemblyID();
    }
}
