using System;
using System.Data;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data
{
    /// <summary>
    /// Cette classe statique sert à construire les requêtes SQL nécessaires aux mises à jours d'une instance d'un objet dans la BDD.<br></br>
    /// La génération des requêtes se fait au travers d'un objet de mappage de la classe (IMapClasse). Cet objet contient toutes les informations de 
    /// mappage de l'objet avec la base de donnée.<br></br>
    /// </summary>
    public static class SQLMapBuilder
    {
        /// <summary>
        /// Retourne un nouveau driver a partir du manager du driver specifier dans la requête.<br></br>
        /// Ce travail est utile pour cloner l'objet IITCDriver, pour pouvoir utiliser la connexion
        /// dans une autre query sans que cela ne pose de problem a cette source.
        /// </summary>
        /// <param name="in_Query">Requête source avec un manager de driver defini</param>
        /// <returns></returns>
        public static IITCDriver GetNewDriver<T>(ITCOMQuery<T> in_Query)
        {
            // Returns a clone of the query's manager, typed as IITCDriver, so another query can
            // use the connection without sharing this instance's state.
            return (IITCDriver)in_Query.ManagerDriver.Clone();
        }

        /// <summary>Retourne le nombre d'occurrence dans la table.</summary>
        public static int GetCountTable<T>()
        {
            // The query is only a source of the root map and a configured manager; disposing it
            // when the block ends frees its manager as well.
            using (ITCOMQuery<T> query = new ITCOMQuery<T>())
            {
                return GetCountTable(query.RootMap, query.ManagerDriver);
            }
        }
        /// <summary>Retourne le nombre d'occurrence dans la table.</summary>
        public static int GetCountTable(ITCMapClasse mapClasse)
        {
            // The query is built for the map's type and then configured from that type's
            // attributes before its manager is used for the count.
            using (ITCOMQuery<object> query = new ITCOMQuery<object>(mapClasse.MapType, false))
            {
                query.Configuration(mapClasse.MapType);
                return GetCountTable(query.RootMap, query.ManagerDriver);
            }
        }
        /// <summary>Retourne le nombre d'occurrence dans la table représenter par l'objet donnée.</summary>
        public static int GetCountTable<T>(ITCManagerDriver context)
        {
            return GetCountTable(MapClassUtils.MapClasse(typeof(T)), context);
        }
        /// <summary>Retourne le nombre d'occurrence dans la table représenter par l'objet donnée.</summary>
        public static int GetCountTable(ITCMapClasse mapClasse, ITCManagerDriver context)
        {
            // The count command is disposed once it has run, whether the count succeeds or throws.
            using (IITCCountSqlCommand cmd = GetCountCommandeTable(mapClasse))
            {
                return ExecuteCmdCount(cmd, context);
            }
        }
        /// <summary>Retourne une requête de comptage pour la map de la classe donnée</summary>
        public static IITCCountSqlCommand GetCountCommandeTable(ITCMapClasse in_MapClasse)
        {
            return GetCountCommandeTable(in_MapClasse.TableName);
        }
        /// <summary>Retourne une requête de comptage pour l'objet de la table donnée</summary>
        public static IITCCountSqlCommand GetCountCommandeTable<T>()
        {
            return GetCountCommandeTable(typeof(T));
        }
        /// <summary>Retourne une requête de comptage pour l'objet de la table donnée</summary>
        public static IITCCountSqlCommand GetCountCommandeTable(Type in_Type)
        {
            return GetCountCommandeTable(MapClassUtils.MapClasse(in_Type));
        }
        /// <summary>Retourne une requête de comptage pour la table données</summary>
        public static IITCCountSqlCommand GetCountCommandeTable(string in_NameTable)
        {
            // A table-name count command has no filter; it counts every row of the table.
            return new ITCCountCommande(in_NameTable);
        }
        /// <summary>Retourne une requête de comptage à partir d'une requête existante (sélection)</summary>
        public static IITCCountSqlCommand GetCountCommande(IITCSQLCommande in_Commande, Type in_Type)
        {
            return GetCountCommande(in_Commande, MapClassUtils.MapClasse(in_Type));
        }
        /// <summary>Retourne une requête de comptage à partir d'une requête existante (sélection)</summary>
        public static IITCCountSqlCommand GetCountCommande<T>(IITCSQLCommande in_Commande)
        {
            return GetCountCommande(in_Commande, typeof(T));
        }
        /// <summary>Retourne une requête de comptage à partir d'une requête existante (sélection)</summary>
        public static IITCCountSqlCommand GetCountCommande(IITCSQLCommande in_Commande, ITCMapClasse in_MapClasse)
        {
            // A null map is rejected here, because the primary key columns needed below would
            // otherwise be unavailable.
            if (in_MapClasse == null)
            {
                throw new SQLMapBuilderException("Aucune information sur le mappage de la classe : in_MapClasse à null", new ITCArgNullException("in_MapClasse à null"));
            }
            // Wraps the existing select so the count follows its own where clause and parameters.
            ITCCountCommande count = new ITCCountCommande(in_Commande);
            ITCPrimaryKey[] keys = in_MapClasse.PrimaryKeys.PrimaryKeys;
            // Primary key columns are added only when the array holds elements; with no keys the
            // count command is returned without any columns added.
            if (CollectionUtils.IsElementArray(keys))
            {
                foreach (ITCPrimaryKey key in keys)
                {
                    count.AddChamp(key.NameChamp);
                }
            }
            return count;
        }
        /// <summary>Execute la requête de comptage (IITCCountSqlCommand)</summary>
        public static int ExecuteCmdCount(IITCCountSqlCommand cmdSql, ITCManagerDriver in_Manager)
        {
            if (in_Manager == null)
            {
                throw new SQLMapBuilderException("Aucune information sur le ManagerDriver : in_Manager à null", new ITCArgNullException("in_Manager à null"));
            }
            ITCManagerDriver db;
            // A manager that is already open is taken to be in use by the caller, perhaps with a
            // running transaction, so it is used as is. A closed one is cloned and opened here, so
            // the caller's manager is never opened by this method.
            bool isClone = !in_Manager.IsOpen;
            if (isClone)
            {
                db = (ITCManagerDriver)in_Manager.Clone();
            }
            else
            {
                db = in_Manager;
            }
            try
            {
                if (isClone)
                {
                    db.Open();
                }
                // A null or non-convertible scalar result falls back to the default 0 passed to
                // DBUtils.Cast.
                return DBUtils.Cast(ITCManagerDriver.ExecuteScalar(db, cmdSql), 0);
            }
            finally
            {
                // Only the clone this method opened is closed and disposed; a manager passed in
                // already open is left open for the caller.
                if (isClone)
                {
                    db.Close();
                    db.Dispose();
                }
            }
        }
        /// <summary>Retourne le nombre d'occurrence dans la table contenue dans la requête</summary>
        public static int GetCount<T>(IITCSQLCommande in_Commande, ITCManagerDriver in_Manager)
        {
            return GetCount(in_Commande, in_Manager, typeof(T));
        }
        /// <summary>Retourne le nombre d'occurrence dans la table contenue dans la requête</summary>
        public static int GetCount(IITCSQLCommande in_Commande, ITCManagerDriver in_Manager, ITCMapClasse in_MapClasse)
        {
            using (IITCCountSqlCommand cmd = GetCountCommande(in_Commande, in_MapClasse))
            {
                return ExecuteCmdCount(cmd, in_Manager);
            }
        }
        /// <summary>Retourne le nombre d'occurrence dans la table contenue dans la requête</summary>
        public static int GetCount(IITCSQLCommande in_Commande, ITCManagerDriver in_Manager, Type in_Type)
        {
            return GetCount(in_Commande, in_Manager, MapClassUtils.MapClasse(in_Type));
        }
        /// <summary>Retourne la requête SQL de comptage du nombre d'objet pour le type passer avec le critère passer.</summary>
        public static IITCCountSqlCommand GetCommandeCountListe<T>(ITCManagerDriver in_Manager, IITCCritere in_Critere)
        {
            return GetCommandeCountListe(in_Manager, typeof(T), in_Critere);
        }
        /// <summary>Retourne la requête SQL de comptage du nombre d'objet pour le type passer avec le critère passer.</summary>
        public static IITCCountSqlCommand GetCommandeCountListe(ITCManagerDriver in_Manager, Type in_Type, IITCCritere in_Critere)
        {
            return GetCommandeCountListe(in_Manager, MapClassUtils.MapClasse(in_Type), in_Critere);
        }
        /// <summary>Retourne la requête SQL de comptage du nombre d'objet pour le type passer avec le critère passer.</summary>
        public static IITCCountSqlCommand GetCommandeCountListe(ITCManagerDriver in_Manager, ITCMapClasse in_MapClasse, IITCCritere in_Critere)
        {
            // The base select is built for the whole mapped list, and the criteria, when present,
            // narrow it down.
            ITCSelectRequete sel = ITCMapClasse.Build_SelectListe(in_MapClasse, in_Manager);
            if (in_Critere != null)
            {
                // Parameters are added before the where text is set, so that every placeholder in
                // the user where clause has a value.
                sel.AddParametres(in_Critere.Get_DBParametres(in_MapClasse, in_Manager));
                sel.UserWhere = in_Critere.Where();
            }
            // With a null criteria the count covers every row the mapped list select returns.
            return GetCountCommande(sel, in_MapClasse);
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe<T>(ITCManagerDriver in_Manager, IITCCritere in_Critere)
        {
            return GetCountListe(in_Manager, typeof(T), in_Critere);
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe(ITCManagerDriver in_Manager, Type in_Type, IITCCritere in_Critere)
        {
            return GetCountListe(in_Manager, MapClassUtils.MapClasse(in_Type), in_Critere);
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe(ITCManagerDriver in_Manager, ITCMapClasse in_MapClasse, IITCCritere in_Critere)
        {
            using (IITCCountSqlCommand cmd = GetCommandeCountListe(in_Manager, in_MapClasse, in_Critere))
            {
                return ExecuteCmdCount(cmd, in_Manager);
            }
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe<T>(IITCCritere in_Critere)
        {
            // The temporary query supplies a manager configured for T, and disposing it frees that
            // manager after the count.
            using (ITCOMQuery<T> query = new ITCOMQuery<T>())
            {
                return GetCountListe(query, typeof(T), in_Critere);
            }
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe<T>(ITCBaseQuery in_Query, IITCCritere in_Critere)
        {
            return GetCountListe(in_Query.ManagerDriver, typeof(T), in_Critere);
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe(ITCBaseQuery in_Query, Type in_Type, IITCCritere in_Critere)
        {
            return GetCountListe(in_Query.ManagerDriver, MapClassUtils.MapClasse(in_Type), in_Critere);
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe(ITCBaseQuery in_Query, ITCMapClasse in_MapClasse, IITCCritere in_Critere)
        {
            return GetCountListe(in_Query.ManagerDriver, in_MapClasse, in_Critere);
        }
        /// <summary>Retourne le nombre d'occurrence dans la table correspondante à l'objet et au descriminat contenue dans la requête</summary>
        public static int GetCountListe<T>(ITCOMQuery<T> in_Query, IITCCritere in_Critere)
        {
            return GetCountListe(in_Query.ManagerDriver, in_Query.RootMap, in_Critere);
        }
    }
}
