using System;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.MessagingSystems;
using IxdeNia.Sys.ITCReflection;

namespace Ox.Sys.ApplicationDomain
{
    /// <summary>
    /// Setting of an application domain, keyed by its identity. MaxAppDomain limits how many
    /// children it may create, and DepthMax limits how deep nested domains may go.
    /// </summary>
    public interface IOxSettingAppDomain : IITCIdInstance<IOxIdentityAppDomain, IOxSettingAppDomain>, IITCClassInstance
    {
        #region Property Public
        /// <summary> Retourne l'état de chargement des assemblies</summary>
        bool AllowPlugin { get; }

        /// <summary> Retourne le patron de conception du domaine d'application chargneur de plugin</summary>
        System.Type FactoryLoaderPlugIn { get; }

        /// <summary> Retourne le nombre maximum de child domains</summary>
        int MaxAppDomain { get; }

        /// <summary> Retourne la profondeur maximum des heritages</summary>
        int DepthMax { get; }

        /// <summary> Retourne le mode de communication du domaine d'application</summary>
        OxCommunicationMode Mode { get; }

        /// <summary> Retourne le setting du serveur principal</summary>
        IOxSettingServer SettingPrincipalServer { get; }

        /// <summary> Retourne les setting des autres serveurs</summary>
        IOxSetupServers Servers { get; }
        #endregion
    }
}
