/*
 * Internal extension of the module collection that adds a disposal step for the held modules.
 * Callers that only have the public IOxAppModuleCollection cannot reach that step.
 */
using Ox.Sys.Collections;
using IxdeNia.Sys;
using IxdeNia.Sys.Exception;
using Ox.Sys.ExceptionHandling;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys.Common;

namespace DordeVel
{
    #region SRDoc
    /// <summary>
    /// Représente la collection des modules applicatifs.
    /// </summary>
    #endregion
    #region Source
    internal interface _IOxAppModuleCollection : IOxAppModuleCollection
    {
        void DisposeAppModules();
    }
    #endregion
}
