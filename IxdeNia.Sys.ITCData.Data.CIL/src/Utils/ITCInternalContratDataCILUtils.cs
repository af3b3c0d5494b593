/*
 * Resolves a type's mapping through MapClassUtils. It then builds an ITCTypeInfoContratCIL from
 * the ContratDataCILAttribute found for that mapping, copying its Contrat and Regles.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal static class ITCInternalContratDataCILUtils
    {
        private const string STR_NotMapped = "{0} n'est pas mappé";

        public static ITCMapClasse GetMapClasse<T>()
        {
            return GetMapClasse(typeof(T));
        }

        public static ITCMapClasse GetMapClasse(Type typeofMap)
        {
            try
            {
                return MapClassUtils.MapClasse(typeofMap);
            }
            catch (Exception err)
            {
                // Any mapping failure is rethrown as MapClasseException naming the type's full
                // name, with the original exception kept as inner.
                throw new MapClasseException(STRUtils.Format(STR_NotMapped, typeofMap.FullName), err);
            }
        }

        public static ITCTypeInfoContratCIL GetContratDataCIL(Type in_Type)
        {
            // Calls MapClassUtils directly, so a mapping failure here is not wrapped in
            // MapClasseException.
            return GetContratDataCIL(MapClassUtils.MapClasse(in_Type));
        }

        public static ITCTypeInfoContratCIL GetContratDataCIL(ITCMapClasse mapClass)
        {
            ContratDataCILAttribute contrat = ITCTypeInfoContratCIL.GetContratDataCIL(mapClass);
            return new ITCTypeInfoContratCIL(mapClass, contrat.Contrat, contrat.Regles);
        }
    }
}
