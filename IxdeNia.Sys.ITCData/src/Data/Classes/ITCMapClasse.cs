/*
 * Builds the mapping between a class and a database table from attributes on the type, then turns
 * that mapping into insert, update, delete and select request objects. The constructor reads the
 * table settings, collects field, property, join and expression mappings into the shared maps
 * hashtable and primary-key set, and walks base types until a stop type or an override marker is
 * reached. An override base becomes a separate ITCMapClasse linked through infosMapClasseOverride.
 * The static Build_* methods read this state, adding driver parameters when a driver is given.
 * BuildAllCommande recurses into the override base and into aggregated child maps whose cascade
 * mode matches, and values move between instances and parameters through the reflection reader.
 */
using System;
using System.Data;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;

using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;
using IxdeNia.Sys.ITCData.Data.Query;

namespace IxdeNia.Sys.ITCData.Data.Classes
{
    /// <summary>
    /// Cette classe contient une liste de correspond entre la classe et la table dans la BDD
    /// Ces informations sont stocker dans des <see cref="IITCMapChamp"/>
    /// </summary>
    [Serializable()]
    [System.Diagnostics.DebuggerDisplay("TableName={TableName};Name={Name}; CountMap={Count}; CountPk={CountPk}; IsOverride={IsOverride}")]
    public class ITCMapClasse : ITCObject, IITCMapClasse, IEnumerable
    {
        /// <summary>
        /// Field mappings keyed by MapClassUtils.BuildIdentifMap of the field name, so AddMap, the
        /// indexer and FindMapObject all use the same key form. A later AddMap with a name that
        /// gives the same key replaces the earlier entry. Enumeration follows hashtable order, not
        /// declaration order.
        /// </summary>
        private Hashtable maps = new Hashtable(30);
        /// <summary>
        /// Aggregated child maps added through AddMapChild. MultiReq scans them, BuildAllCommande
        /// recurses into those whose cascade mode matches, and ExpliciteDispose clears and disposes
        /// them.
        /// </summary>
        private ListAgregaMapClass childsMapClass = new ListAgregaMapClass(5);
        /// <summary>
        /// Read by GetMapFields and InnerGetMapFields to decide which fields a select lists; each
        /// map instance starts with its own default options object.
        /// </summary>
        private IITCExpertSQLOptions _ExpertSQLOptions = new ITCExpertSQLOptions();

        /// <summary>
        /// Named delete and update command lists, created in the constructor from this map and
        /// looked up by GetCommandList.
        /// </summary>
        internal SQLCommandQueryListe SqlDeleteCommandList { get { return sqlDeleteCommandList; } }
        internal SQLCommandQueryListe SqlUpdateCommandList { get { return sqlUpdateCommandList; } }
        private SQLCommandQueryListe sqlDeleteCommandList;
        private SQLCommandQueryListe sqlUpdateCommandList;

        /// <summary>
        /// Created by InitManagerPK before any AddMap call, because AddMap registers primary-key
        /// fields in it; BuildWhere, CountPk and SetAllValuesParametre read it.
        /// </summary>
        private ITCPrimaryKeys primaryKeys;
        private Type mapType;
        /// <summary>
        /// Non-null only when an override attribute linked this map to a separate base-class map;
        /// IsOverride tests it, and the select, find and build methods follow it to the base map.
        /// </summary>
        private ITCOverrideMapClasse infosMapClasseOverride;
        private ITCJointureMaps jointuresMaps;
        private ITCOrderByMaps orderByMaps;
        private string tableName;
        private TransactionIsolation isolation;
        private ITCMapExpressions mapExpressions;
        /// <summary>
        /// Copied from the mapping attribute. Build_InsertCommande combines it with the dialect's
        /// multi-request support to decide whether an AutoPK field adds a scope-identity clause.
        /// </summary>
        private bool scopeIdentity;

        /// <summary>
        /// Returns the named update or delete command list. A null or empty name throws
        /// ITCArgNullException, and every other request type, including select, insert and scalar,
        /// throws ITCArgumentException. What an unknown name returns is decided by the list's
        /// indexer.
        /// </summary>
        public ISQLCommandQueryListe GetCommandList(string commandName, ITCTypeRequete commandType)
        {
            const string STR_CommandTypeNotSuppoted = "commandType not suppoted : ";
            const string STR_CommandName = "commandName";

            if (STRUtils.IsNullOrEmpty(commandName))
            {
                throw new ITCArgNullException(STR_CommandName);
            }

            switch (commandType)
            {
                case ITCTypeRequete.tr_Update:
                    return sqlUpdateCommandList[commandName];
                case ITCTypeRequete.tr_Delete:
                    return sqlDeleteCommandList[commandName];
                case ITCTypeRequete.tr_Select:
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_Scalar:
                    throw new ITCArgumentException(STR_CommandTypeNotSuppoted + commandType.ToString());
                default:
                    throw new ITCArgumentException(STR_CommandTypeNotSuppoted + commandType.ToString());
            }
        }

        #region IITCMapClasse Membres

        /// <summary>
        /// Assigned once, at the end of the constructor, by InitSettingDBErrorHandler and released
        /// in ExpliciteDispose.
        /// </summary>
        private IITCSettingDBErrorHandler _DefaultDBErrorHandler;
        public IITCSettingDBErrorHandler DefaultDBErrorHandler
        {
            get
            {
                return _DefaultDBErrorHandler;
            }
        }

        /// <summary>
        /// Takes the handler from a SettingDBErrorHandlerAttribute on the mapped type, searching
        /// inherited attributes as well. Without one it falls back to the attribute class's default
        /// handler, so the field is assigned in both branches.
        /// </summary>
        private void InitSettingDBErrorHandler()
        {
            SettingDBErrorHandlerAttribute setting = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<SettingDBErrorHandlerAttribute, Type>(mapType, true);

            if (setting != null)
            {
                _DefaultDBErrorHandler = setting.GetSettingDBErrorHandler();
            }
            else
            {
                _DefaultDBErrorHandler = SettingDBErrorHandlerAttribute.DefaultSettingDBErrorHandler();
            }
        }

        /// <summary>
        /// Retourne le gestionnaire d'erreurs BDD associé à la commande du contexte
        /// </summary>
        /// <param name="dbContext"></param>
        /// <returns></returns>
        public IITCSettingDBErrorHandler GetSettingDBErrorHandler(IITCDBContext dbContext)
        {
            // All five standard request types share the one default handler; a stored-procedure
            // context and any unknown type throw ITCArgumentException.
            switch (dbContext.SqlCommand.TypeRequete)
            {
                case ITCTypeRequete.tr_Select:
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.tr_Insert:
                case ITCTypeRequete.tr_Delete:
                case ITCTypeRequete.tr_Scalar:
                    return this._DefaultDBErrorHandler;
                case ITCTypeRequete.tr_StoredProcedure:
                    throw new ITCArgumentException("commande");
                default:
                    throw new ITCArgumentException("commande");
            }
        }
        #endregion


        /// <summary>
        /// Builds a delete on the map's table whose where clause holds one equality per given
        /// field, joined by AND. With a driver, each field gets a parameter, added once per
        /// formatted name; without one, the text uses '@' plus the field name and no parameter
        /// objects are created.
        /// </summary>
        internal static ITCDeleteRequete Build_DeleteListe(ITCMapClasse mapClasse, IITCMapChamp[] whereFields, bool isTop1, ITCManagerDriver managerDriver)
        {
            ITCDeleteRequete req = new ITCDeleteRequete();

            // TOP 1 is requested only when the caller asks for it and the driver's dialect
            // supports TopN for deletes; a null driver always gives false.
            req.SupportedTop1 = isTop1 && managerDriver != null && managerDriver.DBDialecte.SupportedTopN(ITCTypeRequete.tr_Delete);
            req.From = mapClasse.TableName;

            MapBuildWhereSegmentedKey buildMapWhere;

            if (managerDriver != null)
            {
                buildMapWhere = new MapBuildWhereSegmentedKey(BuildWhereAndBuildParamSegmentedKey);
            }
            else
            {
                buildMapWhere = new MapBuildWhereSegmentedKey(BuildWhereOnlySegmentedKey);
            }

            // Each fragment ends with ' AND ', so two fields A and B on table T give '(T.A = @A)
            // AND (T.B = @B) AND ', and TrimSpe is then given 'AND ' for the trailing connector.
            StringBuilder whereStr = new StringBuilder(string.Empty);

            foreach (IITCMapChamp mIFieldsOnly in whereFields)
            {
                whereStr.Append(buildMapWhere(mapClasse, req, mIFieldsOnly, managerDriver));
            }

            req.Where = IxdeNia.Sys.Utils.STRUtils.TrimSpe(whereStr.ToString(), "AND ");
            return req;
        }

        /// <summary>
        /// Builds an update that sets modifiedFields and filters on whereFields. A null or empty
        /// whereFields throws unless autorizedEmptyWhereFields is true. A null or empty
        /// modifiedFields returns null instead of a request. An AutoPK field among modifiedFields
        /// throws, naming the field and its column.
        /// </summary>
        internal static ITCUpdateRequete Build_UpdateListe(ITCMapClasse mapClasse, IITCMapChamp[] modifiedFields, IITCMapChamp[] whereFields, bool isTop1, bool autorizedEmptyWhereFields, ITCManagerDriver managerDriver)
        {
            if (!autorizedEmptyWhereFields && !CollectionUtils.IsElementArray(whereFields))
            {
                throw new ITCArgumentException("whereFields is empty");
            }

            if (CollectionUtils.IsElementArray(modifiedFields))
            {
                ITCUpdateRequete req = new ITCUpdateRequete();
                req.SupportedTop1 = isTop1 && managerDriver != null && managerDriver.DBDialecte.SupportedTopN(ITCTypeRequete.tr_Update);

                req.From = mapClasse.TableName;

                foreach (var mIFields in modifiedFields)
                {
                    if (!mIFields.AutoPK)
                    {
                        // Pairs the SQL column with the mapped field name for the SET list.
                        req.AddChamp(mIFields.SqlFieldName, mIFields.Name);

                        // A primary-key field gets its SET parameter here only once; the where
                        // clause builder reuses a parameter of the same name.
                        if (managerDriver != null && (!mIFields.PrimaryKey || !req.Parametres.ContainsParameter(managerDriver.DBDialecte.FormatSQLNameParam(mIFields.Name))))
                        {
                            req.AddParametre(NewParametre(managerDriver, mIFields));
                        }
                    }
                    else
                    {
                        throw new ITCArgumentException(mIFields.Name + "(" + mIFields.SqlFieldName + ") is AutoPK");
                    }
                }

                // The driver decides the same way as in Build_DeleteListe. The parameterized
                // builder skips a parameter whose formatted name is already present, so a field
                // that is both set and filtered on uses a single parameter.
                MapBuildWhereSegmentedKey buildMapWhere;

                if (managerDriver != null)
                {
                    buildMapWhere = new MapBuildWhereSegmentedKey(BuildWhereAndBuildParamSegmentedKey);
                }
                else
                {
                    buildMapWhere = new MapBuildWhereSegmentedKey(BuildWhereOnlySegmentedKey);
                }

                StringBuilder whereStr = new StringBuilder(string.Empty);
                foreach (IITCMapChamp mIFieldsOnly in whereFields)
                {
                    whereStr.Append(buildMapWhere(mapClasse, req, mIFieldsOnly, managerDriver));
                }
                req.Where = IxdeNia.Sys.Utils.STRUtils.TrimSpe(whereStr.ToString(), "AND ");
                return req;
            }

            // Reached only when modifiedFields is null or empty, so callers must handle a null
            // request.
            return null;
        }

        /// <summary>
        /// Construit la commande select sans champ de liaison
        /// </summary>
        /// <param name="MapClasse">Mapping de classe a utiliser</param>
        /// <returns></returns>
        public static ITCSelectRequete Build_SelectListe(ITCMapClasse MapClasse, ITCManagerDriver driver)
        {
            // Delegates with no link field and no instance, so GetMapFields receives a null
            // instance.
            return Build_SelectListe(MapClasse, null, driver, null);
        }

        /// <summary>
        /// Construit la commande select sans parametre
        /// </summary>
        /// <param name="MapClasse">Mapping de classe a utiliser</param>
        /// <returns></returns>
        public static ITCSelectRequete Build_SelectListe(ITCMapClasse MapClasse)
        {
            // Without a driver, no parameter objects are created and parameter names in the where
            // text fall back to '@' plus the field name.
            return Build_SelectListe(MapClasse, null, null, null);
        }

        /// <summary>
        /// Construit la commande select avec un parametre
        /// </summary>
        /// <param name="MapClasse">Mapping de classe a utiliser</param>
        /// <param name="ChampLiaison">Information de mapping</param>
        /// <returns></returns>
        public static ITCSelectRequete Build_SelectListe(ITCMapClasse MapClasse, IITCMapChamp ChampLiaison)
        {
            return Build_SelectListe(MapClasse, ChampLiaison, null, null);
        }

        /// <summary>
        /// Construit la commande select avec un parametre (voir parametre)
        /// </summary>
        /// <param name="MapClasse">Mapping de classe a utiliser</param>
        /// <param name="ChampLiaison">Information de mapping</param>
        /// <param name="driver">Si définis, les champs seront parametrés automatiquement</param>
        /// <returns></returns>
        public static ITCSelectRequete Build_SelectListe(ITCMapClasse MapClasse, IITCMapChamp ChampLiaison, ITCManagerDriver driver, object instance)
        {
            // Builds the column list and the map's own joins first. The instance matters only when
            // the expert options enable instance-based field selection for selects.
            ITCSelectRequete reqSelect = BuildReqSelect(MapClasse, instance, driver);

            // Adds the override-base joins after the map's own ones; this changes the request only
            // for an override map whose OverrideToJoin is set.
            OverrideToJoin(MapClasse, reqSelect);

            // Without a link field the select keeps no where clause.
            if (ChampLiaison != null)
            {
                string TableName;

                // Qualifies the link column. A join field uses its table alias when one is set and
                // its join table name otherwise; a plain field uses its owner map's table name.
                // For example, a join field with alias 'a' and column 'ID' gives 'a.ID'.
                if (ChampLiaison is IITCMapChampJoin)
                {
                    if (!STRUtils.IsNullOrEmpty((ChampLiaison as IITCMapChampJoin).AliasTable))
                    {
                        TableName = (ChampLiaison as IITCMapChampJoin).AliasTable + "." + ChampLiaison.SqlFieldName;
                    }
                    else
                    {
                        TableName = (ChampLiaison as IITCMapChampJoin).TableName + "." + ChampLiaison.SqlFieldName;
                    }
                }
                else
                {
                    TableName = ChampLiaison.Owner.TableName + "." + ChampLiaison.SqlFieldName;
                }

                // Without a driver the name is '@' plus the field name, and no parameter object is
                // added below.
                string paramName = driver != null ? driver.DBDialecte.FormatSQLNameParam(ChampLiaison.Name) : "@" + ChampLiaison.Name;
                // cst_FWhere with 'a.ID' and '@Id' gives '(a.ID = @Id) AND ', and TrimSpe below is
                // handed 'AND ' for that trailing connector.
                string where = STRUtils.Format(cst_FWhere,
                    new object[] { TableName, paramName });

                if (driver != null)
                {
                    reqSelect.AddParametre(NewParametre(driver, ChampLiaison));
                }

                reqSelect.Where = STRUtils.TrimSpe(where, "AND ");
            }

            return reqSelect;
        }

        /// <summary>
        /// When the map overrides a base map with OverrideToJoin set, joins the base table on the
        /// configured link columns. Depending on the inheritance flags, it copies the base's
        /// columns and joins into the select, then recurses on the base map. A chain of overrides
        /// therefore adds one join per level, stopping at a map that is not an override or has
        /// OverrideToJoin off.
        /// </summary>
        static void OverrideToJoin(ITCMapClasse parentMap, ITCSelectRequete ReqSelect)
        {
            if (parentMap.IsOverride && parentMap.InfosMapClasseOverride.OverrideToJoin)
            {
                ITCOverrideMapClasse infosMap = parentMap.InfosMapClasseOverride;

                ITCSelectJoin jointure = ReqSelect.AddJointure(parentMap.TableName, infosMap.BaseMapClasse.TableName, infosMap.OverrideTypeSQLJoin, infosMap.NameSQLLiaisonBaseClasse, infosMap.NameSQLLiaisonOverrideClasse);

                bool hasInheritedChamps;
                bool JointureAgreg;
                bool InheritedAgregatClasse;

                // InheritedAll enables every option at once; otherwise each flag is tested on its
                // own, so a value holding only some bits enables only those.
                if ((infosMap.ParamOverrideSQLListe & (ParametreOverrideSQLListe.InheritedAll)) == (ParametreOverrideSQLListe.InheritedAll))
                {
                    hasInheritedChamps = true;
                    JointureAgreg = true;
                    InheritedAgregatClasse = true;
                }
                else
                {
                    hasInheritedChamps = (infosMap.ParamOverrideSQLListe & (ParametreOverrideSQLListe.InheritedChamps)) == (ParametreOverrideSQLListe.InheritedChamps);
                    JointureAgreg = (infosMap.ParamOverrideSQLListe & (ParametreOverrideSQLListe.InheritedJointure)) == (ParametreOverrideSQLListe.InheritedJointure);
                    InheritedAgregatClasse = (infosMap.ParamOverrideSQLListe & (ParametreOverrideSQLListe.InheritedAgregatClasse)) == (ParametreOverrideSQLListe.InheritedAgregatClasse); ;
                }

                #region Heritage des champs

                // The base-side link column, compared through IdemTEXT, is left out of the joined
                // column list; every other base field is added under its field name.
                if (hasInheritedChamps)
                {
                    foreach (IITCMapChamp iChamp in infosMap.BaseMapClasse)
                    {
                        if (!STRUtils.IdemTEXT(iChamp.SqlFieldName, infosMap.NameSQLLiaisonBaseClasse))
                        {
                            jointure.AddJoinChamp(iChamp.SqlFieldName, iChamp.Name);
                        }
                    }
                }
                #endregion
                #region Heritage des jointures

                // Each join declared on the base map is copied into this select as a new join.
                if (JointureAgreg)
                {
                    foreach (var mapJoin in infosMap.BaseMapClasse.MapsJoin)
                    {
                        ReqSelect.AddJointure(mapJoin.NewJointure());
                    }
                }
                #endregion

                OverrideToJoin(infosMap.BaseMapClasse, ReqSelect);
            }
        }


        #region Expert SQL Builder

        /// <summary>
        /// Returns the options object itself, so changes made through it affect later GetMapFields
        /// calls on this map.
        /// </summary>
        public IITCExpertSQLOptions ExpertSQLOptions { get { return this._ExpertSQLOptions; } }

        /// <summary>
        /// Liste des jointures
        /// </summary>
        public ITCJointureMaps JointuresMaps { get { return this.jointuresMaps; } }
        /// <summary>
        /// List des orderBy
        /// </summary>
        public ITCOrderByMaps OrderByMaps { get { return this.orderByMaps; } }

        #region override
        /// <summary>
        /// Les informations si la classe est en herited !
        /// </summary>
        public ITCOverrideMapClasse InfosMapClasseOverride { get { return this.infosMapClasseOverride; } }
        /// <summary>
        /// Si les mappages sont en héritage !
        /// </summary>
        public bool IsOverride { get { return this.infosMapClasseOverride != null; } }
        #endregion


        /// <summary>
        /// Test si en fonction du type de requete la classe d'agregation contient 
        /// oule mode cascade n'est pas à CascadeNone
        /// </summary>
        /// <param name="typeRequete">Type de la requete</param>
        /// <returns></returns>
        public bool MultiReq(ITCTypeRequete typeRequete)
        {
            // Scans every aggregated child and returns true at the first one whose cascade mode
            // covers the request type. Scalar and unknown types return false at the first child,
            // and a map with no children returns false.
            foreach (var agrege in FindAgregatMapClasse(TypeMappage.tm_All))
            {
                switch (typeRequete)
                {
                    case ITCTypeRequete.tr_Select:
                        if (MapClassUtils.IsCascadeSelect(agrege.ModeCascade)) { return true; }
                        break;
                    case ITCTypeRequete.tr_Update:
                        if (MapClassUtils.IsCascadeUpdate(agrege.ModeCascade)) { return true; }
                        break;
                    case ITCTypeRequete.tr_Insert:
                        if (MapClassUtils.IsCascadeInsert(agrege.ModeCascade)) { return true; }
                        break;
                    case ITCTypeRequete.tr_Delete:
                        if (MapClassUtils.IsCascadeDelete(agrege.ModeCascade)) { return true; }
                        break;
                    case ITCTypeRequete.tr_Scalar:
                        return false;
                    default:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Retourne le Nombre d'instance enfants
        /// </summary>
        public int CountAgregatClasse { get { return childsMapClass.Count; } }
        /// <summary>
        /// Retourne le type sur lequel est construit le map
        /// </summary>
        public Type MapType { get { return mapType; } }
        /// <summary>
        /// Le nombre de jointures
        /// </summary>
        public int CountJoin { get { return this.JointuresMaps.Count; } }
        /// <summary>
        /// Le nombre de cles primaires (devrait être interdits)
        /// </summary>
        public int CountPk { get { return this.primaryKeys.Count; } }
        /// <summary>
        /// Le nombre de champs
        /// </summary>
        public int Count { get { return this.maps.Count; } }
        /// <summary>
        /// Returne le IITCMapChamp associé au nom de champ spécifié
        /// </summary>
        public IITCMapChamp this[string NameField] { get { return (ITCMapItemObjet)maps[MapClassUtils.BuildIdentifMap(NameField)]; } }
        /// <summary>
        /// La liste des mappages de jointures
        /// </summary>
        public ITCMapJointure[] MapsJoin { get { return this.JointuresMaps.MapsJoin; } }
        /// <summary>
        /// Information du mappage des cles primaires
        /// </summary>
        public ITCPrimaryKeys PrimaryKeys { get { return primaryKeys; } }
        /// <summary>
        /// Si la table sur laquelle est construit la classe a besoin de <c>SCOPE_IDENTITY</c>
        /// </summary>
        public bool ScopeIdentity { get { return scopeIdentity; } }
        /// <summary>
        /// Accé au mappages des expressions
        /// </summary>
        public ITCMapExpressions MapExpressions { get { return mapExpressions; } }
        /// <summary>
        /// Le niveau l'isolation pour les requete de mise a jour !
        /// </summary>
        public TransactionIsolation Isolation { get { return isolation; } }
        /// <summary>
        /// Retourne le nom de la classe
        /// </summary>
        public string Name { get { return mapType.Name; } }
        /// <summary>
        /// Retourne le Non de la table
        /// </summary>
        public string TableName { get { return tableName; } }

        const string cst_FWhere = "({0} = {1}) AND ";
        const string cst_FWhere2 = "({0}.{1} = {2}) AND ";

        /// <summary>
        /// Ajoute le mappage des classes de base
        /// </summary>
        private void AddMapAll(Type typeClasse)
        {
            // Walks up from the direct base type and adds each level's mappings into this same map
            // until MapClassUtils.isBaseClasse reports a stop type. A level whose attribute is an
            // override is mapped, and then its own base becomes a separate override map. A level
            // with a non-override attribute, or with no attribute, is mapped and the walk
            // continues.
            Type iType = typeClasse.BaseType;
            while (!MapClassUtils.isBaseClasse(iType))
            {
                // Passes false for inheritance, unlike InitSettingDBErrorHandler, so each level is
                // judged by the attribute declared on it.
                BaseMapInfosORAttribute[] attBaseMap = StandardAttributeUtils.GetCustomAttributes<BaseMapInfosORAttribute, Type>(iType, false);

                if (CollectionUtils.IsElementArray(attBaseMap))
                {
                    if (attBaseMap[0].IsOverride)
                    {
                        AddMapClass(iType);
                        // The cast requires an attribute whose IsOverride is true to be an
                        // OverrideMapInfosORAttribute; any other attribute type throws
                        // InvalidCastException.
                        AddChildMapClass(iType.BaseType, (OverrideMapInfosORAttribute)attBaseMap[0]);
                        iType = null;//on stop le mappage ! car base obliger trouver !
                    }
                    else
                    {
                        AddMapClass(iType);
                        iType = iType.BaseType;
                    }
                }
                else
                {
                    AddMapClass(iType);
                    iType = iType.BaseType;
                }
            }
        }

        private void AddMapClass(Type typeClasse)
        {
            // Adds the field, property, join and expression mappings declared on one type level
            // into this map's shared collections; called once per level, so several levels
            // accumulate into the same maps hashtable.
            ControleursMapClasse.Add_FieldInfosMapping(this, typeClasse);
            ControleursMapClasse.Add_PropertyInfosMapping(this, typeClasse);
            ITCJointureMaps.GetJointuresMaps(this.jointuresMaps, typeClasse);
            mapExpressions.Add_Expression(this, typeClasse);
        }

        /// <summary>
        /// Met en place l'héritage du mappage
        /// </summary>
        /// <param name="typeChild">Type de la classe de base</param>
        /// <param name="infosMap">Informations d'héritage</param>
        private void AddChildMapClass(Type typeChild, OverrideMapInfosORAttribute infosMap)
        {
            // Builds the base map as a full ITCMapClasse of the base type, which runs the whole
            // constructor for it. The link field that the override info provides is then
            // registered in this map through AddMap.
            infosMapClasseOverride = new ITCOverrideMapClasse(this, new ITCMapClasse(typeChild), infosMap);
            AddMap(infosMapClasseOverride.MapObjetLiaisonOverrideClasse);
        }

        private void InitManagerPK(Type typeClasse)
        {
            // Creates the primary-key set for this table, taking the manager and the transaction
            // flag from a ManagerPrimaryKeyAttribute when the type declares one, and using false
            // with no manager otherwise.
            ManagerPrimaryKeyAttribute[] attManagerpk = StandardAttributeUtils.GetCustomAttributes<ManagerPrimaryKeyAttribute, Type>(typeClasse, false);

            //on definit si la classe possede un manger associer a des PK
            if (CollectionUtils.IsElementArray(attManagerpk))
            {
                primaryKeys = new ITCPrimaryKeys(tableName, attManagerpk[0].EncapsuleTransaction, attManagerpk[0].ManagerPrimaryKey);
            }
            else
            {
                primaryKeys = new ITCPrimaryKeys(tableName, false, null);
            }
        }

        /// <summary>
        /// Initialise les informations techniques comme, le nom de la table ou isolation !
        /// </summary>
        private void InitInfosTable(Type typeClasse)
        {
            // Reads the first mapping attribute declared on the type itself and fixes the table
            // name, scope identity and isolation before any mapping is added. A type without one
            // throws MapClasseException, which stops the constructor.
            BaseMapInfosORAttribute[] att = StandardAttributeUtils.GetCustomAttributes<BaseMapInfosORAttribute, Type>(typeClasse, false);

            if (CollectionUtils.IsElementArray(att))
            {
                tableName = att[0].TableName;
                scopeIdentity = att[0].ScopeIdentity;
                isolation = att[0].Isolation;

                // InitManagerPK needs tableName, so it follows the assignments above; AddMapClass
                // needs primaryKeys, so it follows InitManagerPK.
                InitManagerPK(typeClasse);
                AddMapClass(typeClasse); // il faut toujours ajouter le mapage des champs

                // An override type maps only its own level and hands its base to a separate map;
                // any other type merges every base level into this map through AddMapAll.
                if (att[0].IsOverride)
                {
                    // mise en place du heritage
                    AddChildMapClass(typeClasse.BaseType, (OverrideMapInfosORAttribute)att[0]);
                }
                else
                {
                    AddMapAll(typeClasse);
                }
            }
            else
            {
                throw new MapClasseException("Aucune information de mappage de classe est définie (MapInfosORAttribute non défini)");
            }
        }

        /// <summary>
        /// Explicit interface implementation returning the same key set as the public PrimaryKeys
        /// property.
        /// </summary>
        IITCPrimaryKeys IITCMapClasse.PrimaryKeys { get { return this.primaryKeys; } }
        #endregion

        #region Build Automatique Commande

        /// <summary>
        /// Primary-key fragment with no parameter object, built from the table, the key's column
        /// and '@' plus its field name.
        /// </summary>
        private static string BuildWhereOnly(ITCMapClasse mapClasse, ITCAbstractRequete commande, ITCPrimaryKey pk, ITCManagerDriver managerDriver)
        {
            return STRUtils.Format(cst_FWhere2, new object[] { mapClasse.TableName, pk.MapObjet.SqlFieldName, "@" + pk.MapObjet.Name });
        }

        /// <summary>
        /// Adds a parameter for the key on every call, without checking for an existing one, and
        /// formats the fragment with the dialect's parameter name.
        /// </summary>
        private static string BuildWhereAndBuildParam(ITCMapClasse mapClasse, ITCAbstractRequete commande, ITCPrimaryKey pk, ITCManagerDriver managerDriver)
        {
            commande.AddParametre(NewParametre(managerDriver, pk.MapObjet));
            return STRUtils.Format(cst_FWhere2, new object[] { mapClasse.TableName, pk.MapObjet.SqlFieldName, managerDriver.DBDialecte.FormatSQLNameParam(pk.MapObjet.Name) });
        }

        /// <summary>
        /// Segmented-key fragment for the no-driver case; only the text is built.
        /// </summary>
        private static string BuildWhereOnlySegmentedKey(ITCMapClasse mapClasse, ITCAbstractRequete commande, IITCMapChamp segmentedKey, ITCManagerDriver managerDriver)
        {
            return STRUtils.Format(cst_FWhere2, new object[] { mapClasse.TableName, segmentedKey.SqlFieldName, "@" + segmentedKey.Name });
        }

        /// <summary>
        /// Adds a parameter only when the request has none under the formatted name, so a field
        /// already parameterized by a SET list or an earlier fragment reuses that parameter.
        /// </summary>
        private static string BuildWhereAndBuildParamSegmentedKey(ITCMapClasse mapClasse, ITCAbstractRequete commande, IITCMapChamp segmentedKey, ITCManagerDriver managerDriver)
        {
            string paramsuffixfield = managerDriver.DBDialecte.FormatSQLNameParam(segmentedKey.Name);

            if (!commande.Parametres.ContainsParameter(paramsuffixfield))
            {
                commande.AddParametre(NewParametre(managerDriver, segmentedKey));
            }

            return STRUtils.Format(cst_FWhere2, new object[] { mapClasse.TableName, segmentedKey.SqlFieldName, paramsuffixfield });
        }

        /// <summary>
        /// Creates an input parameter named after the mapped field, with the field's data type and
        /// DBNull as its initial value; the SetValues* methods later fill in the real value from an
        /// instance.
        /// </summary>
        private static IDbDataParameter NewParametre(ITCManagerDriver managerDriver, IITCMapChamp mapObject)
        {
            return managerDriver.NewDataParameter(mapObject.Name, mapObject.Name, mapObject.DataType, ParameterDirection.Input, DBNull.Value);
        }

        /// <summary>
        /// Builds the where clause from every primary key, then every segmented-key field of the
        /// map, using the parameterized builders when a driver is given. The key builder adds its
        /// parameter without checking, while the segmented-key builder checks for an existing one.
        /// A map with neither kind of field passes an empty string to TrimSpe.
        /// </summary>
        private static void BuildWhere(ITCAbstractRequete in_CommandeSQL, ITCMapClasse in_MapClasse, ITCManagerDriver in_ManagerDriver)
        {
            MapBuildWhere mapBuildWhere;
            MapBuildWhereSegmentedKey mapBuildWhereSegmentedKey;

            if (in_ManagerDriver != null)
            {
                mapBuildWhere = new MapBuildWhere(BuildWhereAndBuildParam);
                mapBuildWhereSegmentedKey = new MapBuildWhereSegmentedKey(BuildWhereAndBuildParamSegmentedKey);
            }
            else
            {
                mapBuildWhere = new MapBuildWhere(BuildWhereOnly);
                mapBuildWhereSegmentedKey = new MapBuildWhereSegmentedKey(BuildWhereOnlySegmentedKey);
            }

            StringBuilder whereStr = new StringBuilder(string.Empty);

            foreach (ITCPrimaryKey mITCPk in in_MapClasse.PrimaryKeys.PrimaryKeys)
            {
                whereStr.Append(mapBuildWhere(in_MapClasse, in_CommandeSQL, mITCPk, in_ManagerDriver));
            }

            // Enumerates only this map's own fields, in hashtable order, so segmented-key
            // fragments follow that order.
            foreach (IITCMapChamp map in in_MapClasse)
            {
                if (map.SegmentedKey)
                {
                    whereStr.Append(mapBuildWhereSegmentedKey(in_MapClasse, in_CommandeSQL, map, in_ManagerDriver));
                }
            }

            in_CommandeSQL.Where = STRUtils.TrimSpe(whereStr.ToString(), "AND ");
        }

        /// <summary>
        /// Builds the command for mapClasse first. When the condition holds for the override info's
        /// cascade mode, it appends the base map's commands, then recurses into each child whose
        /// cascade mode matches. For example, an override base and one child that both cascade give
        /// [own, base list, child list]; a non-matching mode skips that branch and everything below
        /// it.
        /// </summary>
        private static List<T> BuildAllCommande<T>(ITCMapClasse mapClasse, ITCManagerDriver ManagerDriver,
            BuildCommande<T> fct, IsBuildCommande condition)
        {
            List<T> listeT = new List<T>(5);

            listeT.Add(fct(mapClasse, ManagerDriver));

            if (mapClasse.IsOverride && condition(mapClasse.InfosMapClasseOverride.ModeCascade))
            {
                listeT.AddRange(BuildAllCommande<T>(mapClasse.InfosMapClasseOverride.BaseMapClasse, ManagerDriver, fct, condition));
            }

            for (int i = 0; i < mapClasse.childsMapClass.Count; i++)
            {
                if (condition(mapClasse.childsMapClass[i].ModeCascade))
                {
                    listeT.AddRange(BuildAllCommande(mapClasse.childsMapClass[i].EnfantMapClasse, ManagerDriver, fct, condition));
                }
            }

            return listeT;
        }

        /// <summary>
        /// Cascade predicates passed as the condition to BuildAllCommande; each one wraps a single
        /// MapClassUtils test.
        /// </summary>
        private static bool IsSelectCommande(TypeCascade ModeCascade)
        {
            return MapClassUtils.IsCascadeSelect(ModeCascade);
        }
        private static bool IsInsertCommande(TypeCascade ModeCascade)
        {
            return MapClassUtils.IsCascadeInsert(ModeCascade);
        }
        private static bool IsUpdateCommande(TypeCascade ModeCascade)
        {
            return MapClassUtils.IsCascadeUpdate(ModeCascade);
        }

        private static bool IsDeleteCommande(TypeCascade ModeCascade)
        {
            return MapClassUtils.IsCascadeDelete(ModeCascade);
        }

        /// <summary>
        /// Creates a select on the map's table with the fields that GetMapFields picks for a
        /// select, then adds one join per mapped join. WITH NOLOCK comes from the dialect only when
        /// a driver is given.
        /// </summary>
        private static ITCSelectRequete BuildReqSelect(ITCMapClasse mapClasse, object instance, ITCManagerDriver driver)
        {
            ITCSelectRequete req = new ITCSelectRequete(mapClasse.TableName);

            if (driver != null)
            {
                req.IncludWithNoLock = driver.DBDialecte.IncludeWithNoLock(ITCTypeRequete.tr_Select);
            }

            req.AddChamp(mapClasse.GetMapFields(instance, ITCTypeRequete.tr_Select));

            foreach (var map in mapClasse.MapsJoin)
            {
                req.AddJointure(map.NewJointure());
            }

            return req;
        }
        #region Fonctions Build
        /// <summary>
        /// ITCInsertRequete en utilisant ITCMapClasse
        /// </summary>
        /// <param name="mapClasse"></param>
        /// <returns></returns>
        public static ITCInsertRequete Build_InsertCommande(ITCMapClasse mapClasse)
        {
            // With no driver, the VALUES list uses '@' names and no parameter objects are created.
            return Build_InsertCommande(mapClasse, null);
        }

        /// <summary>
        /// ITCInsertRequete en utilisant ITCMapClasse
        /// </summary>
        /// <param name="mapClasse"></param>
        /// <returns></returns>
        public static ITCInsertRequete Build_InsertCommande(ITCMapClasse mapClasse, ITCManagerDriver managerDriver)
        {
            // Walks every mapped field. Non-AutoPK fields become a column and a value placeholder;
            // AutoPK fields are left out and may add a scope-identity clause instead. For example,
            // fields A, B and AutoPK Id with no driver give columns A, B and values '@A,@B,' in
            // hashtable order, before ',' is given to TrimSpe.
            ITCInsertRequete in_ITCMapCommande = new ITCInsertRequete();
            in_ITCMapCommande.From = mapClasse.TableName;

            StringBuilder values = new StringBuilder(string.Empty);

            foreach (IITCMapChamp mIFields in mapClasse)
            {
                if (!mIFields.AutoPK)
                {
                    in_ITCMapCommande.AddChamp(mIFields.SqlFieldName, string.Empty);

                    if (managerDriver != null)
                    {
                        IDbDataParameter param = NewParametre(managerDriver, mIFields);
                        in_ITCMapCommande.AddParametre(param);

                        values.Append(managerDriver.DBDialecte.FormatSQLNameParam(mIFields.Name) + ",");
                    }
                    else
                    {
                        values.Append("@" + mIFields.Name + ",");
                    }
                }
                else
                {
                    // The scope-identity clause needs a driver whose dialect supports several
                    // statements in one request and a map whose attribute set ScopeIdentity.
                    if (managerDriver != null && managerDriver.DBDialecte.SupportedMultiReq & mapClasse.ScopeIdentity)
                    {
                        in_ITCMapCommande.AddChampAutoKey(managerDriver.DBDialecte.SQLScopeidentity(mIFields));
                    }
                }
            }

            in_ITCMapCommande.Values = IxdeNia.Sys.Utils.STRUtils.TrimSpe(values.ToString(), ",");
            return in_ITCMapCommande;
        }

        public static List<ITCInsertRequete> BuildAll_InserCommande(ITCMapClasse mapClasse)
        {
            return BuildAll_InserCommande(mapClasse, null);
        }

        /// <summary>
        /// The insert for this map comes first, followed by the inserts of the override base and
        /// the children whose cascade mode allows inserts, in BuildAllCommande order.
        /// </summary>
        public static List<ITCInsertRequete> BuildAll_InserCommande(ITCMapClasse mapClasse, ITCManagerDriver managerDriver)
        {
            return BuildAllCommande<ITCInsertRequete>(mapClasse, managerDriver, Build_InsertCommande, IsInsertCommande);
        }

        public static ITCDeleteRequete Build_DeleteCommande(ITCMapClasse mapClasse)
        {
            return Build_DeleteCommande(mapClasse, null);
        }

        /// <summary>
        /// Builds a delete of one row by key, taking its where clause from BuildWhere over primary
        /// and segmented keys. TOP 1 is set whenever the dialect supports it for deletes, with no
        /// caller flag.
        /// </summary>
        public static ITCDeleteRequete Build_DeleteCommande(ITCMapClasse mapClasse, ITCManagerDriver ManagerDriver)
        {
            ITCDeleteRequete commandeSQL0 = new ITCDeleteRequete();

            commandeSQL0.SupportedTop1 = ManagerDriver != null && ManagerDriver.DBDialecte.SupportedTopN(ITCTypeRequete.tr_Delete);
            commandeSQL0.From = mapClasse.TableName;
            BuildWhere(commandeSQL0, mapClasse, ManagerDriver);
            return commandeSQL0;
        }

        /// <summary>
        /// Delete commands for this map and every base or child map whose cascade mode allows
        /// deletes.
        /// </summary>
        public static List<ITCDeleteRequete> BuildAll_DeleteCommande(ITCMapClasse mapClasse, ITCManagerDriver ManagerDriver)
        {
            return BuildAllCommande<ITCDeleteRequete>(mapClasse, ManagerDriver, Build_DeleteCommande, IsDeleteCommande);
        }

        public static List<ITCDeleteRequete> BuildAll_DeleteCommande(ITCMapClasse mapClasse)
        {
            return BuildAll_DeleteCommande(mapClasse, null);
        }

        [Obsolete]
        public static ITCSelectRequete Build_SelectCommande(ITCMapClasse mapClasse)
        {
            return null;
        }

        /// <summary>
        /// Builds a select of one row by key, with the columns and joins of BuildReqSelect and the
        /// key clause of BuildWhere; the override-base joins from OverrideToJoin are not added
        /// here.
        /// </summary>
        public static ITCSelectRequete Build_SelectCommande(ITCMapClasse mapClasse, ITCManagerDriver ManagerDriver, object instance)
        {
            ITCSelectRequete commandeSQL0 = BuildReqSelect(mapClasse, instance, ManagerDriver);
            BuildWhere(commandeSQL0, mapClasse, ManagerDriver);
            return commandeSQL0;
        }

        [Obsolete]
        public static List<ITCSelectRequete> BuildAll_SelectCommande(ITCMapClasse mapClass)
        {
            return null;
        }

        [Obsolete]
        public static List<ITCSelectRequete> BuildAll_SelectCommande(ITCMapClasse mapClass, ITCManagerDriver driver)
        {
            return null;
        }


        /// <summary>
        /// Builds an update of the given fields on the row that BuildWhere's keys identify; a null
        /// or empty modifiedFields returns null. AutoPK fields are skipped here instead of
        /// throwing. Primary-key fields get no SET parameter, because BuildWhere adds one with the
        /// same name.
        /// </summary>
        public static ITCUpdateRequete Build_FieldsUpdate(ITCMapClasse mapClasse, IITCMapChamp[] modifiedFields, ITCManagerDriver managerDriver)
        {
            if (CollectionUtils.IsElementArray(modifiedFields))
            {
                ITCUpdateRequete req = new ITCUpdateRequete();
                req.SupportedTop1 = managerDriver != null && managerDriver.DBDialecte.SupportedTopN(ITCTypeRequete.tr_Update);

                req.From = mapClasse.TableName;
                foreach (var mIFields in modifiedFields)
                {
                    if (!mIFields.AutoPK)
                    {
                        req.AddChamp(mIFields.SqlFieldName, mIFields.Name);

                        if (managerDriver != null && !mIFields.PrimaryKey)
                        {
                            req.AddParametre(NewParametre(managerDriver, mIFields));
                        }
                    }
                }

                BuildWhere(req, mapClasse, managerDriver);
                return req;
            }

            return null;
        }

        public static ITCUpdateRequete Build_Update(ITCMapClasse mapClasse)
        {
            return Build_Update(mapClasse, null);
        }

        /// <summary>
        /// Builds a full-row update that sets every non-AutoPK mapped field and selects the row
        /// through BuildWhere. Key parameters are created by BuildWhere. Segmented-key fields get
        /// theirs from the SET loop, and the segmented builder then finds the parameter already
        /// present.
        /// </summary>
        public static ITCUpdateRequete Build_Update(ITCMapClasse mapClasse, ITCManagerDriver managerDriver)
        {
            ITCUpdateRequete in_ITCMapCommande = new ITCUpdateRequete();
            in_ITCMapCommande.SupportedTop1 = managerDriver != null && managerDriver.DBDialecte.SupportedTopN(ITCTypeRequete.tr_Update);

            in_ITCMapCommande.From = mapClasse.TableName;
            foreach (IITCMapChamp mIFields in mapClasse)
            {
                if (!mIFields.AutoPK)
                {
                    in_ITCMapCommande.AddChamp(mIFields.SqlFieldName, mIFields.Name);

                    if (managerDriver != null && !mIFields.PrimaryKey)
                    {
                        in_ITCMapCommande.AddParametre(NewParametre(managerDriver, mIFields));
                    }
                }
            }

            BuildWhere(in_ITCMapCommande, mapClasse, managerDriver);
            return in_ITCMapCommande;
        }

        public static List<ITCUpdateRequete> BuildAll_UpdateCommande(ITCMapClasse mapClasse)
        {
            return BuildAll_UpdateCommande(mapClasse, null);
        }

        /// <summary>
        /// Update commands for this map and every base or child map whose cascade mode allows
        /// updates.
        /// </summary>
        public static List<ITCUpdateRequete> BuildAll_UpdateCommande(ITCMapClasse mapClasse, ITCManagerDriver managerDriver)
        {
            return BuildAllCommande<ITCUpdateRequete>(mapClasse, managerDriver, Build_Update, IsUpdateCommande);
        }
        #endregion Fonctions & Types Delegate Build
        #endregion

        #region Allocations

        /// <summary>
        /// Frees each mapped field, then the child and override maps, the order-by and join maps,
        /// drops the hashtable and releases the error handler. The base disposal always runs in
        /// finally. Enumerating this map must come before maps is set to null, because
        /// GetEnumerator reads maps.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                foreach (var map in this)
                {
                    ClassUtils.FreeObject(map);
                }

                this.childsMapClass.ClearAndDispose();
                ClassUtils.FreeObject(this.infosMapClasseOverride);

                ClassUtils.FreeObject(this.orderByMaps);
                ClassUtils.FreeObject(this.jointuresMaps);
                this.maps = null;

                ClassUtils.FreeAndNull(ref _DefaultDBErrorHandler);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        #region ReflexionReaderData
        /// <summary>
        /// Initialize les valeurs des parametre a partir des la l'instance
        /// @romarque on utilise le nom de parametre pour en extraire le nom 
        /// </summary>
        /// <param name="instance">Instance a partir de la formulation</param>
        /// <param name="requete">Requete sql source</param>
        internal void SetValuesDbParam(object instance, IITCSQLCommande requete)
        {
            // For each request parameter, reads the instance member named by the parameter's
            // SourceColumn through the reflection reader and stores it as the value, so
            // SourceColumn must hold the mapped field name. Any exception is rethrown from the
            // catch.
            try
            {
                foreach (IDbDataParameter requeteParam in requete.Parametres)
                {
                    IITCMapChamp map = this[requeteParam.SourceColumn];
                    requeteParam.Value = _ReflexionReaderData.GetValue(instance, requeteParam.SourceColumn, BindingMapClasseFlags.Champ);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Initialize les valeurs des parametre a partir des la l'instance
        /// @romarque on utilise le nom de parametre pour en extraire le nom 
        /// </summary>
        /// <param name="instance">Instance a partir de la formulation</param>
        /// <param name="requete">Requete sql source</param>
        internal void SetAllValuesParametre(object instance, IITCSQLCommande requete)
        {
            // Lets the key set fill its parameters first, then assigns every request parameter
            // from the instance by SourceColumn, so a parameter handled by the key set is written
            // again by the loop.
            try
            {
                PrimaryKeys.SetValuesParametre(instance, requete);

                foreach (IDbDataParameter requeteParam in requete.Parametres)
                {
                    IITCMapChamp map = this[requeteParam.SourceColumn];

                    requeteParam.Value = _ReflexionReaderData.GetValue(instance, requeteParam.SourceColumn, BindingMapClasseFlags.Champ);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #region Gestion des classes agregee des SQLCommand

        /// <summary>
        /// Delegates to the child list with the mapping filter; MultiReq passes tm_All.
        /// </summary>
        internal List<ITCBaseAgregatMapClasse> FindAgregatMapClasse(TypeMappage filtre)
        {
            return childsMapClass.FindAgregatMapClasse(filtre);
        }

        /// <summary>
        /// Once registered, the child takes part in MultiReq and BuildAllCommande and is disposed
        /// together with this map.
        /// </summary>
        internal void AddMapChild(ITCBaseAgregatMapClasse AgregatMapChild)
        {
            this.childsMapClass.Add(AgregatMapChild);
        }

        #endregion
        #region Map and Where Build

        /// <summary>
        /// Stores the field under its normalized key, replacing any field whose name gives the same
        /// key, and also hands primary-key fields to primaryKeys.
        /// </summary>
        internal void AddMap(IITCMapChamp map)
        {
            string nameUcaseFiledMap = MapClassUtils.BuildIdentifMap(map.Name);
            maps[nameUcaseFiledMap] = map;

            if (map.PrimaryKey)
            {
                primaryKeys.AddPk(map);
            }
        }

        /// <summary>
        /// Yields only this map's own fields, in hashtable order. Joins and the override base are
        /// not included, so BuildWhere and Build_InsertCommande see only these fields.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (DictionaryEntry de in maps)
            {
                yield return de.Value;
            }
        }

        /// <summary>
        /// Returns a new array on each call, so changing it does not change the map.
        /// </summary>
        public IITCMapChamp[] MapFields
        {
            get
            {
                List<IITCMapChamp> mapFields = new List<IITCMapChamp>(this.Count);
                mapFields.AddRange(CollectionUtils.CopyToArray<IITCMapChamp>(maps.Values));
                return mapFields.ToArray();
            }
        }

        /// <summary>
        /// Shared empty result, returned when no instance is given and AllFieldsInstanceNull is
        /// off.
        /// </summary>
        private static IITCMapChamp[] _EmptyMapFields = CollectionUtils.EmptyArray<IITCMapChamp>();

        /// <summary>
        /// Chooses the select fields from the expert options. Disable returns every mapped field,
        /// and MapFieldJoin throws. With a null instance, all fields come back only when
        /// AllFieldsInstanceNull and MapField are both set. AllFieldsInstanceNull without MapField
        /// gives a new empty array, and otherwise the shared empty array is returned.
        /// </summary>
        private IITCMapChamp[] InnerGetMapFields(object instance)
        {
            if (this._ExpertSQLOptions.BuildSqlOptions == GetSQLFielsdOption.Disable)
            {
                return MapFields;
            }
            else
            {
                bool mapField = (this._ExpertSQLOptions.BuildSqlOptions & GetSQLFielsdOption.MapField) == GetSQLFielsdOption.MapField;
                bool mapFieldJoin = (this._ExpertSQLOptions.BuildSqlOptions & GetSQLFielsdOption.MapFieldJoin) == GetSQLFielsdOption.MapFieldJoin;

                bool NullFields = (this._ExpertSQLOptions.BuildSqlOptions & GetSQLFielsdOption.NullFields) == GetSQLFielsdOption.NullFields;

                bool AddPrimakeyField = (this._ExpertSQLOptions.ConstraintsFields & AddingConstraintsFields.PrimaryKey) == AddingConstraintsFields.PrimaryKey;
                bool AddSegmentedKeyField = (this._ExpertSQLOptions.ConstraintsFields & AddingConstraintsFields.SegmentedKey) == AddingConstraintsFields.SegmentedKey;

                if (mapFieldJoin)
                {
                    throw new ITCNotImplementedException("MapFieldJoin not Implemented");
                }

                #region traitement

                if (instance == null)
                {
                    if ((this._ExpertSQLOptions.BuildSqlOptions & GetSQLFielsdOption.AllFieldsInstanceNull) == GetSQLFielsdOption.AllFieldsInstanceNull)
                    {
                        List<IITCMapChamp> mapFields = new List<IITCMapChamp>(this.Count);

                        if (mapField)
                        {
                            mapFields.AddRange(CollectionUtils.CopyToArray<IITCMapChamp>(maps.Values));
                        }

                        return mapFields.ToArray();
                    }
                    else
                    {
                        return _EmptyMapFields;
                    }
                }
                else
                {
                    // With an instance, a key field is kept when its constraint flag asks for it,
                    // and any other field is kept when its null state matches NullFields. For
                    // example, with NullFields off, a field holding null is dropped and one
                    // holding 5 is kept; with it on, the reverse happens.
                    List<IITCMapChamp> mapFields = new List<IITCMapChamp>(this.Count);

                    foreach (IITCMapChamp iMap in this)
                    {
                        // Reads the value once per field through the reflection reader, by field
                        // name.
                        bool nullField = GetValue(instance, iMap.Name) == null;

                        if (iMap.PrimaryKey && AddPrimakeyField || iMap.SegmentedKey && AddSegmentedKeyField)
                        {
                            mapFields.Add(iMap);
                        }
                        else if (nullField && NullFields || !nullField && !NullFields)
                        {
                            mapFields.Add(iMap);
                        }
                    }
                    return mapFields.ToArray();
                }
                #endregion
            }
        }

        /// <summary>
        /// Only select is supported: update and insert throw not-implemented, while delete, scalar
        /// and unknown types throw argument exceptions. For a select, the instance is consulted
        /// only when EnableSelectCommand is on; otherwise every mapped field is returned.
        /// </summary>
        public IITCMapChamp[] GetMapFields(object instance, ITCTypeRequete commandType)
        {
            bool inInstance;

            switch (commandType)
            {
                case ITCTypeRequete.tr_Select:
                    inInstance = this._ExpertSQLOptions.EnableSelectCommand;
                    break;
                case ITCTypeRequete.tr_Update:
                case ITCTypeRequete.tr_Insert:
                    throw new ITCNotImplementedException("Not implemented CommandType" + commandType.ToString());
                case ITCTypeRequete.tr_Delete:
                case ITCTypeRequete.tr_Scalar:
                    throw new ITCArgumentException("Invalid CommandType" + commandType.ToString());
                default:
                    throw new ITCArgumentException("Unknow CommandType" + commandType.ToString());
            }

            if (inInstance)
            {
                return InnerGetMapFields(instance);
            }
            else
            {
                return MapFields;
            }
        }

        /// <summary>
        /// Collects fields by binding flags: own fields with Champ, every join's fields with
        /// Jointure, and, for an override map with Override set, the base map's result for the same
        /// flags, recursively. A field present at two levels appears twice.
        /// </summary>
        public IITCMapChamp[] GetMapFieldArray(BindingMapClasseFlags binding)
        {
            List<IITCMapChamp> mapFields = new List<IITCMapChamp>();

            bool chamb = (binding & BindingMapClasseFlags.Champ) == BindingMapClasseFlags.Champ;
            if (chamb)
            {
                mapFields.AddRange(CollectionUtils.CopyToArray<IITCMapChamp>(maps.Values));
            }

            bool join = (binding & BindingMapClasseFlags.Jointure) == BindingMapClasseFlags.Jointure;
            if (join)
            {
                ITCMapJointure[] leMapJoin = jointuresMaps.MapsJoin;

                if (CollectionUtils.IsElementArray(leMapJoin))
                {
                    foreach (ITCMapJointure iLeMapjoin in leMapJoin)
                    {
                        mapFields.AddRange(iLeMapjoin);
                    }
                }
            }

            if (IsOverride && (binding & BindingMapClasseFlags.Override) == BindingMapClasseFlags.Override)
            {
                mapFields.AddRange(InfosMapClasseOverride.BaseMapClasse.GetMapFieldArray(binding));
            }

            return mapFields.ToArray();
        }

        /// <summary>
        /// Searches own fields, then joins, then the override base, each only when its flag is set,
        /// and stops at the first match. A null or empty name throws, and a name found nowhere
        /// throws MapClasseException. The base map applies the same flags, so the search can cross
        /// several override levels.
        /// </summary>
        public IITCMapChamp FindMapObject(string fieldName, BindingMapClasseFlags binding)
        {
            if (STRUtils.IsNullOrEmpty(fieldName))
            {
                throw new ITCArgNullException("nameField est à null ou non renseigné!");
            }

            IITCMapChamp mapFind;

            if ((binding & BindingMapClasseFlags.Champ) == BindingMapClasseFlags.Champ)
            {
                mapFind = this[fieldName];
            }
            else
            {
                mapFind = null;
            }

            if (mapFind == null && (binding & BindingMapClasseFlags.Jointure) == BindingMapClasseFlags.Jointure)
            {
                mapFind = JointuresMaps.FindChamp(fieldName);
            }

            if (mapFind == null && IsOverride && (binding & BindingMapClasseFlags.Override) == BindingMapClasseFlags.Override)
            {
                mapFind = this.InfosMapClasseOverride.BaseMapClasse.FindMapObject(fieldName, binding);
            }

            if (mapFind == null)
            {
                throw new MapClasseException(STRUtils.Format("Le champ {0} n'a pas été trouvé, mode {1}", new object[] { fieldName, binding }));
            }

            return mapFind;
        }

        /// <summary>
        /// Attention non casesensitif
        /// </summary>
        /// <param name="NameField"></param>
        /// <returns></returns>
        public IITCMapChamp FindMapObject(string NameField)
        {
            // Searches in the same order as the flagged overload with every level enabled, but
            // returns null when nothing matches instead of throwing.
            IITCMapChamp iMapFind = this[NameField];

            if (iMapFind == null)
            {
                iMapFind = this.JointuresMaps.FindChamp(NameField);

                if (iMapFind == null && IsOverride)
                {
                    return InfosMapClasseOverride.BaseMapClasse.FindMapObject(NameField);
                }
            }

            return iMapFind;
        }

        public object GetValue(object instance, string NameField)
        {
            // Passes only the Champ flag to the reflection reader, so join and override fields are
            // not read through this method.
            return _ReflexionReaderData.GetValue(instance, NameField, BindingMapClasseFlags.Champ);
        }

        public void SetValue(object instance, string NameField, object valeur)
        {
            _ReflexionReaderData.SetValue(instance, NameField, valeur, BindingMapClasseFlags.Champ);
        }

        public void SetValues(object instance, System.Data.IDataReader reader)
        {
            //map a bien etre un select!
            ITCResultDataReader typeLect = new ITCResultDataReader(ITCTypeRequete.tr_Select);
            // Wraps the reader in a select result tied to this map and lets the reflection reader
            // copy its data into the instance.
            typeLect.Add(this, reader);
            _ReflexionReaderData.SetValues(instance, typeLect);
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Runs only the field initializers, so mapType, primaryKeys, the command lists and the
        /// reflection reader stay null, and members that read them, such as Name or CountPk, throw.
        /// </summary>
        internal ITCMapClasse(object in_Instance)
        {
        }

        /// <summary>
        /// mapExpressions and jointuresMaps must exist before InitInfosTable adds mappings into
        /// them. The order-by maps, reflection reader, command lists and error handler are created
        /// after the mapping is complete.
        /// </summary>
        internal ITCMapClasse(Type typeClasse)
        {
            mapType = typeClasse;
            mapExpressions = new ITCMapExpressions();
            jointuresMaps = ITCJointureMaps.NewJointuresMaps(this);
            InitInfosTable(typeClasse);
            orderByMaps = ITCOrderByMaps.GetOrderByMaps(this);
            _ReflexionReaderData = new Query.ITCReflexionReadData(this);

            sqlDeleteCommandList = SQLCommandQueryListe.SQLCQL_Delete(this);
            sqlUpdateCommandList = SQLCommandQueryListe.SQLCQL_Update(this);

            InitSettingDBErrorHandler();
        }

        #endregion
        #region Propriétées
        /// <summary>
        /// Created in the constructor from this map; GetValue, SetValue, SetValues and the
        /// parameter-filling methods all read and write instance values through it.
        /// </summary>
        private IITCProviderReadData _ReflexionReaderData;
        #endregion
    }
}
