using System;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.CIL.Ressources;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    public static class ITCContratDataCILUtils
    {
        public static ITCTypeInfoContratCIL GetContratDataCIL<T>()
        {
            return GetContratDataCIL(typeof(T));
        }

        /// <summary>
        /// Initialise le contrat CIL avec un objet Type métier
        /// </summary>
        /// <param name="type">Type décorateur</param>
        /// <returns>Un instance représentant les propriété d'un Contrat CIL</returns>
        public static ITCTypeInfoContratCIL GetContratDataCIL(Type type)
        {
            if (type == null)
                throw new ITCArgNullException(SR.GetContratDataCIL_TypeOf);
            return ITCInternalContratDataCILUtils.GetContratDataCIL(ITCInternalContratDataCILUtils.GetMapClasse(type));
        }

        public static ITCTypeInfoContratCIL GetContratDataCIL(ITCMapClasse mapClass)
        {
            if (mapClass == null)
                throw new ITCArgNullException(SR.GetContratDataCIL_MapClasse);
            return ITCInternalContratDataCILUtils.GetContratDataCIL(mapClass);
        }

        #region Sauvegarde

        ///<summary>
        ///Sauvegarde sur le meta l'assembly contenant la classe CIL
        ///</summary>
        ///<param name="in_Type">Type decorateur</param>
        public static void SaveAssembly(Type in_Type)
        {
            SaveAssembly(GetContratDataCIL(in_Type));
        }

        ///<summary>
        ///Sauvegarde sur le meta l'assembly contenant la classe CIL
        ///</summary>
        ///<typeparam name="T">Type decorateur</typeparam>
        public static void SaveAssembly<T>()
        {
            SaveAssembly(GetContratDataCIL<T>());
        }

        ///<summary>
        ///Sauvegarde sur le meta l'assembly contenant la classe CIL
        ///</summary>
        ///<param name="in_MapClasse">Informations de map.</param>
        public static void SaveAssembly(ITCMapClasse in_MapClasse)
        {
            SaveAssembly(GetContratDataCIL(in_MapClasse));
        }

        ///<summary>
        ///Sauvegarde sur le meta l'assembly contenant la classe CIL
        ///</summary>
        ///<param name="in_ContratCIL">Informations de decoration.</param>
        public static void SaveAssembly(ITCTypeInfoContratCIL in_ContratCIL)
        {
            if (in_ContratCIL == null)
                throw new ITCArgNullException(SR.SaveAssembly);

            DTypeInfoContratCIL dTypeInfoContratCIL =
                new DTypeInfoContratCIL(in_ContratCIL, in_ContratCIL.MapClasse, null);
            dTypeInfoContratCIL.SaveAssembly();
        }

        #endregion

        #region Création d'un dispatch dynamique CIL

        /// <summary>
        /// Créer un accesseur CIL pour affecter les informations dans un type métier.
        /// </summary>
        /// <param name="contractCIL">Contrat CIL à utiliser</param>
        /// <returns>Accesseur CIL</returns>
        public static IITCSetData NewIITCSetData(ITCTypeInfoContratCIL contractCIL)
        {
            if (contractCIL == null)
                throw new ITCArgNullException(SR.NewIITCSetData);
            DTypeInfoContratCIL dTypeInfoContratCIL = new DTypeInfoContratCIL(contractCIL, contractCIL.MapClasse, null);
            return dTypeInfoContratCIL.SetDataInstance;
        }
        #endregion
    }
}
