/*
 * Groups the validation helpers for service types. ValidationTypeService receives the service info
 * and the Type to check, and returns nothing.
 */
using System;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Utils
{   
    static class InnerControleursService
    {
               
        #region Méthode(s) public(s)
        
            #region Contrôleur(s)
        
                public static void ValidationTypeService(IITCInfosService in_InfosService,Type in_TypeService)
                {
                }

            #endregion
        
        #endregion
    }
}
