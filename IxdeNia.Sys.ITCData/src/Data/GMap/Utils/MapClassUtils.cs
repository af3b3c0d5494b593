#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;

#endregion Using Directives



namespace IxdeNia.Sys.ITCData.Data.GMap.Utils
{
    /// <u>Classe utilitaire</u>
    /// <summary>
    /// Classe utilitaire pour la classe IxdeNia.Sys.ITCData.Data.Classes.ITCMapClasse
    /// </summary>
    /// <DateModif>mardi 15 juillet 2008</DateModif>
    ///
    public static class MapClassUtils
    {
        #region Constantes
        /// <summary>
        /// Initial capacity of each cache, not a limit on how many types can be mapped.
        /// </summary>
        private const int cst_NbObjetMetierMappe = 100;
        #endregion Constantes

        #region Tableau Class Map
        /// <summary>
        /// Collection de  ITCMapClass
        /// </summary>
        private static Hashtable cache_MapClasses;
        #endregion

        #region Tableau Stored Procedure
        /// <summary>
        /// Collection de IITCMapStoredProcedure
        /// </summary>
        private static Hashtable cache_MapStoredProcedure;
        #endregion Tableau Class Map

        #region Constructeurs Statiques
        static MapClassUtils()
        {

            // Synchronized wrappers make single reads and writes thread-safe; multi-step
            // operations still lock SyncRoot.
            cache_MapClasses = Hashtable.Synchronized(new Hashtable(cst_NbObjetMetierMappe));
            cache_MapStoredProcedure = Hashtable.Synchronized(new Hashtable(cst_NbObjetMetierMappe));
        }
        #endregion Constructeurs Statiques

        #region Methodes Statiques

        /// <summary>
        /// TypeCascade is used as a flag set; each test checks that its own bit is set.
        /// </summary>
        public static bool IsCascadeSelect(TypeCascade mode)
        {
            return ((mode & TypeCascade.Select) == TypeCascade.Select);
        }
        public static bool IsCascadeUpdate(TypeCascade mode)
        {
            return ((mode & TypeCascade.Update) == TypeCascade.Update);
        }
        public static bool IsCascadeDelete(TypeCascade mode)
        {
            return ((mode & TypeCascade.Delete) == TypeCascade.Delete);
        }
        public static bool IsCascadeInsert(TypeCascade mode)
        {
            return ((mode & TypeCascade.Insert) == TypeCascade.Insert);
        }
        public static bool IsCascadeNone(TypeCascade mode)
        {
            return (mode == TypeCascade.None);
        }
        /// <summary>
        /// Requires exactly All, unlike the single-bit tests above.
        /// </summary>
        public static bool IsCascadeAll(TypeCascade mode)
        {
            return (mode == TypeCascade.All);
        }

        /// <summary>
        /// Lock object for the class-map cache; the stored procedure cache is locked on its own
        /// SyncRoot.
        /// </summary>
        static private object SyncRoot
        {
            get { return MapClassUtils.cache_MapClasses.SyncRoot; }
        }
 
        public static IITCMapStoredProcedure[] MapStoredProcedureArray
        {
            get
            {
                lock (MapClassUtils.cache_MapStoredProcedure.SyncRoot)
                {
                    return CollectionUtils.CopyToArray <IITCMapStoredProcedure> (MapClassUtils.cache_MapStoredProcedure.Values);
                }
            }
        }

        /// <summary>
        /// Libère de la mémoire la ProcedureStocké associé à la classe spécifié
        /// </summary>
        /// <param name="typeOfClass">Type de la classe dont le map doit être libéré</param>
        /// <returns>Vrai s'il exitait et qu'il a été libéré correctement</returns>
        public static bool FreeMapStoredProcedure(Type typeOfClass)
        {
            lock (MapClassUtils.cache_MapStoredProcedure.SyncRoot)
            {
                // Lookup, removal and dispose happen under one lock so two callers cannot both
                // dispose the same map.
                IITCMapStoredProcedure m = MapClassUtils.cache_MapStoredProcedure[typeOfClass] as IITCMapStoredProcedure;
                if (m != null)
                {
                    MapClassUtils.cache_MapStoredProcedure.Remove (typeOfClass);
                    m.Dispose();
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Vérifie si la procédure stockée spécifié est mappée
        /// </summary>
        /// <remarks>
        /// Cette fonction ne tiens pas compte du stockage dans le conteneur
        /// </remarks>
        /// <param name="typeofClass"></param>
        /// <returns></returns>
        public static bool StoredProcedureIsMappee(Type typeofClass)
        {
            // Checks the attribute on the type only; whether the map is cached plays no part.
            return (StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<MapStoredProcedureInfosAttribute, Type>(typeofClass, false) != null);
        }

        /// <summary>
        /// Vérifie si le map de la procédure stockée existe
        /// </summary>
        /// <param name="typeofClass"></param>
        /// <returns></returns>
        public static bool StoredProcedureExiste(Type typeofClass)
        {
            return MapClassUtils.cache_MapStoredProcedure[typeofClass] != null;
        }

        /// <summary>
        /// Ajouter une mapProcedure stockée au cache des procédures stockée
        /// </summary>
        /// <param name="mapProcedure"></param>
        private static void AddStoredProcedure(IITCMapStoredProcedure mapProcedure )
        {
            MapClassUtils.cache_MapStoredProcedure[mapProcedure.MapType] = mapProcedure;

        }

        /// <summary>
        /// Retourne le map correspondant à la procédure stockée spécifié
        /// </summary>
        /// <param name="typeofClass">Type du map</param>
        /// <returns></returns>
        public static IITCMapStoredProcedure MapStoredProcedure(Type typeofClass)
        {
            // Check-then-add is not locked: two threads can both build a map, and the last write
            // wins in the cache.
            IITCMapStoredProcedure m = MapClassUtils.cache_MapStoredProcedure[typeofClass] as IITCMapStoredProcedure;
            if (m == null)
            {
                m = new ITCMapStoredProcedure(typeofClass);
                MapClassUtils.AddStoredProcedure(m);
                return m;
            }
            else
                return m;

        }
        #endregion

        #region Methodes statiques Map

        /// <summary>
        /// Retourne la liste des éléments Maps de classes du cache
        /// </summary>
        public static ITCMapClasse[] MapsClass
        {
            get
            {
                lock (SyncRoot)
                {
                   return CollectionUtils.CopyToArray < ITCMapClasse >(MapClassUtils.cache_MapClasses.Values);
                }
            }
        }


        /// <summary>
        /// Libere de la mémoire le map associé à la classe spécifiée
        /// </summary>
        /// <param name="typeOfClass">Type de la classe dont le map doit être libéré</param>
        /// <returns>Vrai s'il exitait et qu'il a été libéré correctement</returns>
        public static bool FreeMapClass(Type typeOfClass)
        {
            lock (SyncRoot)
            {
                ITCMapClasse mapClass = MapClassUtils.cache_MapClasses[typeOfClass] as ITCMapClasse;
                if (ClassUtils.Assigned(mapClass))
                {
                    MapClassUtils.cache_MapClasses.Remove(typeOfClass);
                    mapClass.Dispose();
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Retourne les messages d'erreurs sous forme d'exceptions connues.
        /// </summary>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref=" NullReferenceException"/>
        /// <exception cref="ITCArgNullException"/>
        /// <exception cref="ITCArgTypeOfMapNotEqualException"/>
        /// <exception cref="ITCMapClassException"/>
        /// <exception cref="ITCMapClassException"/>
        /// <exception cref="ITCMapClassCreateFieldException"/>
        /// <exception cref="ITCMapClassCreateFieldException"/>
        /// <exception cref="ITCMapClassValueException"/>
        /// <exception cref="ITCMapClassValueException"/>
        public static IITCMapChamp[] GetModifiedFields(ITCMapClasse mapClass, Object instance1, Object instance2)
        {

           
            // Key fields are never compared; the result lists the non-key fields whose values
            // differ, in map order.
            List < IITCMapChamp > Fields = new List < IITCMapChamp > (mapClass.Count);
            foreach (IITCMapChamp field in mapClass)
            {
                if (!field.PrimaryKey)
                {
                    object value1 = field.GetValue(instance1);
                    object value2 = field.GetValue(instance2);

                    //On calcule que si les deux sont affectés à null il n'y a pas de mise à jour!!
                    if (value1 != null && value2 !=null)
                    {

                        // Comparable values use CompareTo, so value2 must be of a type value1 can
                        // compare against or CompareTo may throw.
                        if (value1 is IComparable)
                        {
                            if (((IComparable)value1).CompareTo(value2) != 0) Fields.Add(field);
                        }
                        else if (!value1.Equals(value2))
                            Fields.Add(field);
                    }
                    else
                    {
                        // When one or both values are null, only nullable field types are
                        // reported; a null on a non-nullable type is ignored.
                        if(ReflexionUtils.IsNullable (field.TypeofData ) )
                        {
                            //On force le marquage que d'un champs null sur les types null.
                            if (field.IgnoreDBNull == true)
                            {
                                // With IgnoreDBNull, only a change from null to a value counts; a
                                // value being cleared to null is not reported.
                                if (value1 == null && value2 != null) Fields.Add(field); 
                            }
                            else if (value1 != value2)
                                Fields.Add(field);
                        }
                       
                    }
                 

                 
                }
            }
            return Fields.ToArray ();
        }

        /// <summary>
        /// Cette méthode pemret de savoir  si  au moins un des champs autre que la clef primaire est changé.
        //// </summary>
        /// <param name="instance1"></param>
        /// <param name="instance2"></param>
        /// <returns></returns>
        public static bool IsChanged<T>(object instance1, object instance2)
        {
            return IsChanged(typeof(T), instance1, instance2);
        }

        /// <summary>
        /// Cette méthode pemret de savoir  si  au moins un des champs autre que la clef primaire est changé.
        /// </summary>
        /// <param name="typeofMap"></param>
        /// <param name="instance1"></param>
        /// <param name="instance2"></param>
        /// <returns></returns>
        public static bool IsChanged(Type typeofMap, object instance1, object instance2)
        {
            // Builds and caches the map for the type if it is not cached yet.
            return IsChanged(MapClassUtils.MapClasse(typeofMap), instance1, instance2);
        }

        /// <summary>
        /// Cette méthode pemret de savoir  si  au moins un des champs autre que la clef primaire est changé.
        //// </summary>
        /// <param name="mapClass"></param>
        /// <param name="instance1"></param>
        /// <param name="instance2"></param>
        /// <returns></returns>
        public static bool IsChanged(ITCMapClasse mapClass, object instance1, object instance2)
        {
            
            // Stops at the first differing non-key field. Unlike GetModifiedFields, a field where
            // either value is null never counts as changed.
            foreach (IITCMapChamp field in mapClass)
            {
                if (!field.PrimaryKey)
                {
                    object value1 = field.GetValue(instance1);
                    object value2 = field.GetValue(instance2);

                    //On calcule que si les deux sont affectés à null il n'y a pas de mise à jour!!
                    if (value1 != null && value2 != null)
                    {

                        if (value1 is IComparable)
                        {
                            if (((IComparable)value1).CompareTo(value2) != 0)
                               return true;
                        }
                        else if (!value1.Equals(value2))
                            return true;
                    }
   
                }
            }
            return false;
        }
        /// <summary>
        /// Retourne si la classe est mappée
        /// </summary>
        /// <remarks>
        /// Cette fonction ne tiens pas compte du stockage dans le conteneur
        /// </remarks>
        /// <param name="typeofClass"></param>
        /// <returns></returns>
        public static bool ClasseIsMappee(Type typeofClass)
        {
            // True when the type itself carries any attribute derived from
            // BaseMapInfosORAttribute; the cache is not consulted.
            return CollectionUtils.IsElementArray(StandardAttributeUtils.GetCustomAttributes<BaseMapInfosORAttribute,Type>(typeofClass, false));
        }

        /// <summary>
        /// Vérifie si le map de l'objet métier existe
        /// </summary>
        /// <param name="typeofClass"></param>
        /// <returns></returns>
        public static bool ClasseMappeeExiste(Type typeofClass)
        {
            return ClassUtils.Assigned(MapClassUtils.cache_MapClasses[typeofClass]) ;
        }

        /// <summary>
        /// Ajouter une mapClass au cache des Class
        /// </summary>
        /// <param name="mapClass"></param>
        private static void AddMapClass(ITCMapClasse mapClass )
        {
            MapClassUtils.cache_MapClasses[mapClass.MapType ] = mapClass;
 
        }

        /// <summary>
        /// Retourne le map correspondant à la classe spécifié
        /// </summary>
        /// <param name="typeofClass">Type du map</param>
        /// <returns></returns>
        /// <exception cref="ArgumentException"/>
        /// <exception cref="ArgumentOutOfRangeException"/>
        /// <exception cref="ArgumentNullException"/>
        /// <exception cref="MissingMethodException"/>
        /// <exception cref="ITCMapClassException"/>
        /// <exception cref="ITCMapClassException"/>
        /// <exception cref="ITCMapClassCreateFieldException"/>
        /// <exception cref="ITCMapClassCreateFieldException"/>
        /// <exception cref="ITCMapClassValueException"/>
        /// <exception cref="ITCMapClassValueException"/>
        public static ITCMapClasse MapClasse(Type typeofClass )
        {
           
            // Unlocked check-then-add: concurrent first calls may each build a map, and the last
            // one written stays cached.
            ITCMapClasse mapClass = MapClassUtils.cache_MapClasses[typeofClass] as ITCMapClasse ;
            if (ClassUtils.IsNull(mapClass) )
            {
                mapClass = new ITCMapClasse (typeofClass);
                MapClassUtils.AddMapClass (mapClass);
                return mapClass;
            }
            else
                return mapClass;

        }
        #endregion

        /// <summary>
        /// Retourne l'identifiant d'un champs de la base de données
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public static string BuildIdentifMap(string fieldName)
        {
            // Field identifiers are compared trimmed and upper-cased, so lookups are
            // case-insensitive.
            return STRUtils.TrimUpperCase(fieldName);
        }

        /// <summary>
        /// Vérifie si le type est un des type de base du framework
        /// </summary>
        /// <param name="typeClasse"></param>
        /// <returns></returns>
        public static bool isBaseClasse(Type typeClasse)
        {
            // A null type counts as a base class.
            return (typeClasse == null || (STRUtils.IdemTEXT("IxdeNia.Sys.ITCBaseObject", typeClasse.FullName)
                                          || STRUtils.IdemTEXT("IxdeNia.Sys.ITCObject", typeClasse.FullName)
                                          || STRUtils.IdemTEXT("System.Object", typeClasse.FullName)));
            
        }

    }
}
