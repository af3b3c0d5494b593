using Ox.Sys.OxSecurity;
using System;
using System.Security.Principal;
using IxdeNia.Sys.Interfaces;

namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Represent an Ox Web Service informations that contained in the dictionnary
    /// </summary>
    /// <mprivate>
    public interface _IOxWSInfo :IDisposable
    {
        /// <summary>
        /// Get an Oxd to journalize the call my methods
        /// </summary>
        bool EnabledLog { get; }

        /// <summary>
        /// determines if the  web service is alway available, independaticy 
        /// of the defined groups
        /// </summary>
        bool Public { get; }

        /// <summary>
        /// Unique Name in the dictionnary
        /// concatene by the type of wS if the OxId null
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Determines if webserver or method is unlocked if the user is identified,
        /// gives it full access.
        /// </summary>
        bool AllAccess { get; }

        /// <summary>
        /// Retourne la version 
        /// </summary>
        Version Version { get; }
    }
}
