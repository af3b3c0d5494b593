using System;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Interfaces;
using System.Reflection;
using System.Security.Policy;
using Ox.Sys.OxComponentModel.OxPlugIn;
using System.Runtime.CompilerServices;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary> Délégue signature de la méthode OxAppDomProc</summary>
    public delegate void DefOxAppDomProc(IOxAppDomainMessage message);

    /// <summary>
    /// Members shared by the controller domain and the child domains.
    /// </summary>
    public interface IOxBaseAppDomain : IITCSyncClasse
    {
        /// <summary>Évenement traitement de messages</summary>
        event DefOxAppDomProc OxAppDomProc;

        /// <summary><pt>True si votre serveur OX est démarré. </pt>
        /// <en>True if your OX server is started</en>
        ///</summary>
        bool ServerStarted { get; }

        /// <summary>Retourne l'identité du domaine d'application</summary>
        IOxIdentityAppDomain Identity { get; }

        /// <summary> Retourne le loader des assemblies</summary>
        IOxPlugInLoader PlugInLoader { get; }
    }

    /// <summary> Contrôleur de domaines d'application </summary>
    public interface IOxAppDomain : IOxBaseAppDomain
    {
        /// <summary> Retourne les évènements du domaine d'application</summary>
        IOxAppDomainEvents Events { get; }

        /// <summary> Retourne le nombre de domaines d'application enfants</summary>
        int Count { get; }

        /// <summary>
        /// These overloads choose the target by identity, child, friendly name, or the owner. The
        /// releaseData flag travels with the message.
        /// </summary>
        void SendMessage(IOxIdentityAppDomain identity, object data, bool releaseData);
        void SendMessage(IOxAppDomainChild appDomainChild, IOxAppDomainMessage message);
        void SendMessage(IOxAppDomainChild appDomainChild, object data, bool releaseData);
        void SendMessage(string friendlyName, object data, bool releaseData);
        void SendMessage(string friendlyName, IOxAppDomainMessage message);
        /// <summary>
        /// Sends the data to every child domain.
        /// </summary>
        void SendAll(object data, bool releaseValue);
        void SendMessageOwner(object data, bool releaseData);
        void SendMessageOwner(IOxAppDomainMessage message);

        /// <summary>
        /// Each overload returns a result wrapper rather than throwing, and the wrapper carries the
        /// new child or the failure.
        /// </summary>
        IDataResult<IOxAppDomainChild> NewAppDomainChild(string friendlyName);
        IDataResult<IOxAppDomainChild> NewAppDomainChild(string friendlyName, Evidence securityInfo, AppDomainSetup info);
        IDataResult<IOxAppDomainChild> NewAppDomainChild(string friendlyName, AssemblyName entryAssembly, Evidence securityInfo, AppDomainSetup info);

        void UnLoadAppDomain(IOxAppDomainChild appDomainChild);
        void UnLoadAppDomain(IOxIdentityAppDomain identity);
        void UnLoadAppDomain(string friendlyName);

        bool IsLoad(string friendlyName);
        bool IsLoad(IOxIdentityAppDomain identity);
        bool IsLoad(Guid assemblyId);

        /// <summary>
        /// Counts the loaded instances of the assembly identified by the given Guid.
        /// </summary>
        int CountLoadedAssembly(Guid assemblyId);

        IOxAppDomainChild GetAppDomainChild(IOxIdentityAppDomain identity);
        IOxAppDomainChild GetAppDomainChild(string friendlyName);

        /// <summary> Retourne les domaines d'application enfants</summary>
        IOxAppDomainChild[] Domains { get; }

        /// <summary>
        /// The overloads differ in how the child domain is named and secured: by friendly name, by
        /// setup object, or by evidence.
        /// </summary>
        IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, string filePlugIn);
        IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, IOxPlugInLoaderSetup plugInSetup);
        IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup);
        IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, Evidence securityInfo, string filePlugIn);
    }

    /// <summary> Domaine d'application enfant - Contrôle les plugins assemblies </summary>
    public interface IOxAppDomainChild : IOxBaseAppDomain
    {
        /// <summary> Retourne le setup de chargement de l'assembly </summary>
        IOxPlugInLoaderSetup GetSetup();

        /// <summary>
        /// Runs the delegate inside the child domain.
        /// </summary>
        void DoCallBack(CrossAppDomainDelegate callback);

        /// <summary>
        /// Asynchronous form of DoCallBack. The call can return before the delegate has run.
        /// </summary>
        void DoCallBackAsync(CrossAppDomainDelegate callback);
    }
}
