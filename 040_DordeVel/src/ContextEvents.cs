using System.Windows.Forms;
using Ox.Sys.ApplicationDomain;
using DordeVel.Configuration;
using Ox.Sys.OxLog;
using Ox.Sys.OxCore;
using Ox.Sys.Common;
using IxdeNia.Sys;
using IxdeNia.Sys.Exception;
using IxdeNia.Sys.ExceptionHandling;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Config;
using Ox.Sys.ComponentModel;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys.SRBase;
using Ox.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.ResxLinker;
using IxdeNia.Sys.ApplicationDomain;

using Ox.Sys.ExceptionHandling;
using Ox.Sys.Exception;
using Ox.Sys.Collections;
using System.Runtime.CompilerServices;
using IxdeNia.Data;
using Ox.Sys.OxComponentModel;
using Ox.Sys.Security;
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
        /// <summary>
        /// Names match the events of IOxInitContextEvents and IOxInitDemoContextEvents;
        /// OnSelectConnectorToLoad matches OnSelectionConnectorToLoad.
        /// </summary>
        OnInitialize,
        OnCreateApplication,
        OnCreateListenerError,
        OnCreateContextApplication,
        OnSelectConnectorToLoad
    }
    
    #endregion


}
