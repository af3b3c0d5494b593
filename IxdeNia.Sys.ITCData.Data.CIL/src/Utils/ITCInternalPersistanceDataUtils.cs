/*
 * Prepares and runs loads from a DataTable or IDataReader into lists of business objects.
 * GetEnvirronementDataCIL checks the inputs, resolves the mapping and picks an item factory. That
 * factory is the caller's callback, or a default that needs a public parameterless constructor.
 * All of these are wrapped in a DTypeInfoContratCIL. The Read methods then hand a load context to
 * a loop that, for each row, creates an item, fills it through the decorator's SetDataInstance and
 * appends it. Get_DynamiqueType looks up an already loaded generated type for a mapping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    internal static class ITCInternalPersistanceDataUtils
    {
        #region Constantes
        private const string cst_ErrConstructeur = "Impossible de créer une instance du type {0}. Il n'y a pas de constructeur public sans paramêtre!";
        private const string cst_SourceNull = "La source {0} est à Null";
        private const string cst_SourceNull_InfoContrat = "La source {0} est à Null ({1})";
        private const string cst_ErrContratCILNull = "Impossible de charger les données. Aucun contrat CIL n'est défini!";
        private const string cst_DestinationNull = "La destination {0} est à Null";
        private const string cst_DestinationNull_InfoContrat = "La destination {0} est à Null ({1})";
        #endregion

        #region Nom des Messages d'Exceptions
        /// <summary>
        /// The mapped type's full name is added only when a contract is given, e.g. a null IList
        /// destination for a contract mapped on Shop.Order gives "La destination IList est à Null
        /// (Shop.Order)".
        /// </summary>
        private static string GetMessageErrDestination(ITCTypeInfoContratCIL in_ContratCIL, string in_NameDestination)
        {
            if (in_ContratCIL != null)
                return STRUtils.Format(cst_DestinationNull_InfoContrat, in_NameDestination, in_ContratCIL.MapClasse.MapType.FullName);
            return STRUtils.Format(cst_DestinationNull, in_NameDestination);
        }

        private static string GetMessageErrFlux(ITCMapClasse in_MapClasse, string in_NameSource)
        {
            if (in_MapClasse != null)
                return STRUtils.Format(cst_SourceNull_InfoContrat, in_NameSource, in_MapClasse.MapType.FullName);
            return STRUtils.Format(cst_SourceNull, in_NameSource);
        } 
        #endregion 

        #region Test de validate avant d'utiliser les instances
        public static void CheckContratCIL(ITCTypeInfoContratCIL in_ContratCIL)
        {
            if (in_ContratCIL == null)
                throw new ITCArgNullException(cst_ErrContratCILNull);
        }

        /// <summary>
        /// T only supplies the name shown in the message; the check itself is a plain null test.
        /// </summary>
        public static void CheckDestination<T>(object in_Destination, ITCTypeInfoContratCIL in_ContratCIL)
        {
            if (in_Destination == null)
                throw new ITCArgNullException(GetMessageErrDestination(in_ContratCIL, typeof(T).Name));
        }

        public static void CheckFluxData<T>(object in_SourceFlux, ITCMapClasse in_MapClasse)
        {
            if (in_SourceFlux == null)
                throw new ITCArgNullException(GetMessageErrFlux(in_MapClasse, typeof(T).Name));
        }

        /// <summary>
        /// The mapping is resolved before the null check, so an unmapped T raises
        /// MapClasseException even when the source is null. The decorator gets a null contract
        /// here, while the overload below passes the caller's contract.
        /// </summary>
        public static DTypeInfoContratCIL GetEnvirronementDataCIL<SOURCE, T>(object in_Source, NewInstanceDataCILHandler in_FctCallBack)
        {
            // Charge les informations de stockages
            ITCMapClasse mapClass = ITCInternalContratDataCILUtils.GetMapClasse<T>();
            // Check intégrité Entrée/Sortie
            CheckFluxData<SOURCE>(in_Source, mapClass);
            // Controle l'appel directe à la méthode
            return new DTypeInfoContratCIL(null, mapClass, GetInstanceDataCILHandler(mapClass, in_FctCallBack));
        }

        /// <summary>
        /// The contract is checked first because its MapClasse is needed for both the source
        /// message and the factory choice.
        /// </summary>
        public static DTypeInfoContratCIL GetEnvirronementDataCIL<SOURCE>(object in_Source, ITCTypeInfoContratCIL in_ContratCIL, NewInstanceDataCILHandler in_FctCallBack)
        {
            // Check intégrité Paramètre
            CheckContratCIL(in_ContratCIL);
            // Check intégrité Entrée/Sortie
            CheckFluxData<SOURCE>(in_Source, in_ContratCIL.MapClasse);
            // Controle l'appel directe à la méthode
            return new DTypeInfoContratCIL(in_ContratCIL, in_ContratCIL.MapClasse, GetInstanceDataCILHandler(in_ContratCIL.MapClasse, in_FctCallBack));
        }

        #endregion
        #region Fonction utilisé
        /// <summary>
        /// Default factory: builds an instance of the mapped type through ClassUtils.NewInstance
        /// and uses nothing from args except MapClass.
        /// </summary>
        public static object NewInstanceMetier(NewInstanceDataCILArgs args)
        {
            return ClassUtils.NewInstance(args.MapClass.MapType);
        }

        /// <summary>
        /// A caller's callback always wins, and the constructor test is then skipped. Without a
        /// callback, the test runs here, so a missing constructor fails before any row is read
        /// rather than on the first item.
        /// </summary>
        public static NewInstanceDataCILHandler GetInstanceDataCILHandler(ITCMapClasse in_MapClasse, NewInstanceDataCILHandler in_FctCallBack)
        {
            // Controle si les paramètres sont correctes
            if (in_FctCallBack == null)
            {
                // Controle si le type a un constructeur public sans paramêtre
                Type typeData = in_MapClasse.MapType;
                // GetConstructor with Type.EmptyTypes finds only a public instance constructor
                // taking no arguments.
                if (typeData.GetConstructor(Type.EmptyTypes) != null)
                    return new NewInstanceDataCILHandler(NewInstanceMetier);
                throw new PersistanceDataConstructeurException(STRUtils.Format(cst_ErrConstructeur, typeData.FullName));
            }
            return in_FctCallBack;
        }
        #endregion

        #region Instance une nouvelle instance grace à un délégué en accelerant l'appel des méthodes SetEntityFromDataAccess
        #region Read flux data dans une instance generic IList.
        /// <summary>
        /// The destination is not cleared, so items are appended after its existing contents, in
        /// source order, and an empty source leaves it unchanged. If filling a row throws, the
        /// items added before it stay in the list.
        /// </summary>
        private static void ReadFluxData(IList in_SourceDestination, IITCArgsNewinstanceCIL args)
        {
            // Boucle les données SqlDataReader ou autre
            foreach (Object updRow in args.Reader.InstanceOfIEnumerable)
            {
                // Instancie un nouvel objet métier
                var newItem = args.NewInstanceMetier();
                // Envoi des données dans l'instance métier a partir du flux de donnée en accelerant l'opération
                args.Reader.SetData(args.Decorator.SetDataInstance, newItem, updRow);
                // An item is added only once SetData has returned for its row.
                in_SourceDestination.Add(newItem);
            }
        }

        /// <summary>
        /// Same loop as ReadFluxData, but each item is created as T and added to a typed list.
        /// </summary>
        private static void ReadFluxData_G<T>(IList<T> in_SourceDestination, IITCArgsNewinstanceCIL args)
        {
            // Boucle les données SqlDataReader ou autre
            foreach (Object updRow in args.Reader.InstanceOfIEnumerable)
            {
                // Instancie un nouvel objet métier
                var newItem = args.NewInstanceMetier<T>();
                // Envoi des données dans l'instance métier a partir du flux de donnée en accelerant l'opération
                args.Reader.SetData(args.Decorator.SetDataInstance, newItem, updRow);
                in_SourceDestination.Add(newItem);
            }
        }
        #endregion
        #region DataTable
        public static void ReadDataTable(DataTableToEntityCRUD<IList> args)
        {
            ReadFluxData(args.Destination, args);
        }

        public static void ReadDataTable_G<T>(DataTableToEntityCRUD<IList<T>> args)
        {
            ReadFluxData_G(args.Destination, args);
        }
        #endregion
        #region IDataReader
        public static void ReadDataReader(DataReaderToEntityCRUD<IList> args)
        {
            ReadFluxData(args.Destination, args);
        }

        public static void ReadDataReader_G<T>(DataReaderToEntityCRUD<IList<T>> args)
        {
            ReadFluxData_G(args.Destination, args);
        } 
        #endregion
        #endregion

        // Récupère le type dynamique
        public static Type Get_DynamiqueType(ITCMapClasse in_MapClasse)
        {
            // Finds a loaded assembly by the name generated for this mapping, then the type by its
            // generated name. Null comes back when either the assembly or the type is not found.
            Assembly assembly = AssemblyUtils.FindAssembly(ITCInternalBuilderCILUtils.GetAssemblyName(in_MapClasse));
            if (assembly != null)
                return assembly.GetType(ITCCstNomsAssemblyBuilder.GetNameDynamiqueType(in_MapClasse.MapType));
            return null;
        }
    }
}
