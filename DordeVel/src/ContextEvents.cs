/*
 * Five start-up steps of the application context as internal enum values. Four of them share names
 * with the events of IOxInitContextEvents; the fifth resembles OnSelectionConnectorToLoad in
 * IOxInitDemoContextEvents.
 */
using System.Windows.Forms;
using Ox.Sys.ApplicationDomain;
using DordeVel.Configuration;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys;
using IxdeNia.Sys.Utils;

using System.Runtime.CompilerServices;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;

namespace DordeVel
{
    #region SRDoc
    /// <summary>
    /// Représente le contexte du domaine applicatif
    /// </summary>
    #endregion
    #region Source

    internal enum ContextEvents
    {
        OnInitialize,
        OnCreateApplication,
        OnCreateListenerError,
        OnCreateContextApplication,
        OnSelectConnectorToLoad
    }
    
    #endregion


}
