using System;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
using System.Diagnostics.CodeAnalysis;
using Ox.Sys.MessagingSystems;
using Ox.Sys.OxComponentModel.OxPlugIn;
using IxdeNia.Sys.ITCReflection;
using System.Reflection.Emit;
using System.Runtime.Serialization.Formatters.Binary;
using Ox.Sys.OxSecurity;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using IxdeNia.Sys;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary> Agregateur de résultat pour les évènements OxLoadCassemblyError et OxUnLoadAssemblyError</summary>
    public interface IOxLoadPlugInArgs : IOxAgregatResult, IITCObject, IITCloneable<IOxLoadPlugInArgs>, IITCReturnValue
    {
        /// <summary> Rejeter l'opération </summary>
        bool AcceptCancel { get; }
        /// <summary> Retourne le domaine d'application enfant</summary>
        IOxAppDomainChild AppDomainChild { get; }
        /// <summary> Retourne l'identité du domaine d'application enfant</summary>
        IOxIdentityAppDomain Identity { get; }
        /// <summary> Retourne le setup de chargement de l'assembly </summary>
        IOxPlugInLoaderSetup Setup { get; }
        /// <summary> Retourne le nom de l'assembly</summary>
        string FilePlugIn { get; }
        /// <summary> Enregistre l'exception</summary>
        /// <param name="resultError">Exception OxResult</param>
        void SetError(IResult resultError);
        /// <summary> Enregistre l'exception</summary>
        /// <param name="error">Exception</param>
        void SetError(Exception error);
        /// <summary> Enregistre l'exception</summary>
        /// <param name="message">Message</param>
        /// <param name="error">Exception</param>
        void SetError(string message, Exception error);
    }

    #region Argument interface publique
    /// <summary>
    /// Handlers fill Identities through Add to choose which domains receive the message.
    /// </summary>
    public interface IGetIdentityAppDomainArgs
    {
        IMessageTypeInfo MessageTypeInfo { get; }
        object Message { get; }
        IOxIdentityAppDomain[] Identities { get; }
        void Add(IOxIdentityAppDomain identity);
    }

    /// <summary>
    /// Carries the child domain that a plug-in component loaded.
    /// </summary>
    public interface IOxPlugInComponentArgs
    {
        /// <summary> Retourne le domaine d'application enfant</summary>
        IOxAppDomainChild AppDomainChild { get; }
    }
    #endregion

    #region Évènement domaine d'application
    public delegate void GetIdentityAppDomainHandler(object sender, IGetIdentityAppDomainArgs args);

    public delegate void OnLoadPlugInHandler(object sender, IOxPlugInComponentArgs args);
    #endregion
}
