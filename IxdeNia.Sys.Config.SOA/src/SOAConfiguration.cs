/*
 * Declares the shared types used to look up flag services: two delegate signatures that return an
 * untyped object, and the four flag levels Socle, Entreprise, Application and Client.
 */
using System;

using IxdeNia.Sys.Config.SOA.Interfaces;
using IxdeNia.Sys.Config.SOA.ServicesEntreprise;
using IxdeNia.Sys.Config.SOA.ServicesApplication;
using IxdeNia.Sys.Config.SOA.ServicesClient;
using IxdeNia.Sys.Config.SOA.ServicesSocle;


namespace IxdeNia.Sys.Config.SOA
{
    /// <summary>
    /// Takes the flag name and its level, so the same flag name can resolve differently for each
    /// level.
    /// </summary>
    public delegate object GetFlagServiceHandler(string in_NameFlag, TypeFlagService in_TypeService);
    public delegate object GetNameAssemblyFlagServiceHandler(string in_NameSpace, string in_NameFlag);
    /// <summary>
    /// Énumérateur des différents types de flags de services, Socle,Entreprise, Application et Client
    /// </summary>
    public enum TypeFlagService
    {
        Socle,
        Entreprise,
        Application,
        Client
    }

    /// <summary>
    /// Obsolete with error set to true, so any reference to this enum fails to compile.
    /// </summary>
    [Obsolete("Non implémenté", true)]
    public enum ConventionAppelService
    {
        EntryAssembly,
        CallingAssembly
    }
}
