/*
 * Builds the field maps of a mapped class or a stored procedure by reflection over the members the
 * type declares itself. A member carrying a FieldMappingAttribute gets a plain property or field
 * map. For class maps only, a member without one is then tried as a single aggregate and after
 * that as a list aggregate, each added as a child map that holds its own nested ITCMapClasse. Two
 * factory methods read provider attributes from the type.
 */
#region Using Directives

using System;
using System.Collections.Concurrent;
using System.Reflection;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.GMap.Classes;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Classes;

#endregion Using Directives


namespace IxdeNia.Sys.ITCData.Data.GMap
{
    /// <u>Classe utilitaire</u>
    /// <summary>
    /// Classe de liaison entre une Objet métier et une Table
    /// </summary>
    /// <DateModif>mardi 30 janvier 2007</DateModif>
    internal static class ControleursMapClasse
    {
        #region Méthodes
        /// <summary>
        /// Public and NonPublic together pick up private members too, Instance leaves out statics,
        /// and DeclaredOnly leaves out inherited members, so a base class's members are not mapped
        /// through a derived type.
        /// </summary>
        private static BindingFlags OptionPublicPrivateType
        {
             get { return BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic; }
        }

        /// <summary>
        /// Maps a member marked with ListMapFieldAttribute. A nested ITCMapClasse is built for the
        /// item type named by the first attribute, and the member itself gets a map with fixed
        /// options: not a key, not browsable, DB nulls ignored. Both are wrapped in an
        /// ITCAgregatListMapClasse and added as a child of mapClasse. Returns false, adding
        /// nothing, when the attribute is absent.
        /// </summary>
        private static bool Add_PropertyFieldListAgregatMap(MemberInfo memberInfo, ITCMapClasse mapClasse)
        {
            ListMapFieldAttribute[] listMapFieldAttributes = StandardAttributeUtils.GetCustomAttributes<ListMapFieldAttribute,MemberInfo>(memberInfo, false);
            if (CollectionUtils.IsElementArray(listMapFieldAttributes))
            {

                // The nested map is built with new here, not fetched through
                // MapClassUtils.MapClasse.
                ITCMapClasse mapListClasse = new ITCMapClasse( listMapFieldAttributes[0].TypeItemList );

                ITCFieldMappingInfos infosFieldMapping = new ITCFieldMappingInfos();
                try
                {
                    infosFieldMapping.NomChamp = memberInfo.Name;
                    infosFieldMapping.PrimaryKey = false;
                    infosFieldMapping.SegmentedKey = false;
                    infosFieldMapping.IgnoreDBNull = true;
                    infosFieldMapping.Browsable = false;
                    infosFieldMapping.AutoPK = false;
                    IITCMapChamp mapChamp ;
                    // Anything that is not a PropertyInfo is cast to FieldInfo. The two mapping
                    // loops pass only properties or fields, so the cast holds.
                    if (memberInfo is PropertyInfo)
                    {
                        mapChamp = new ITCMapProperty((PropertyInfo)memberInfo, mapClasse, infosFieldMapping );
                    }
                    else
                    {
                        mapChamp = new ITCMapField((FieldInfo)memberInfo, mapClasse, infosFieldMapping);
                    }
                   
                        ITCAgregatListMapClasse agM = new ITCAgregatListMapClasse(mapChamp, mapClasse,mapListClasse, listMapFieldAttributes[0]);
                        mapClasse.AddMapChild(agM);
                        return true;
                   
                }
                finally
                {
                    // Runs in finally, so the options object is disposed whether the maps were
                    // built or a constructor threw, and before the return true takes effect.
                    infosFieldMapping.Dispose();
                    
                }

            }
            else
                return false;

        }

        /// <summary>
        /// Maps a member marked with AgregatMapInfosAttribute as a single aggregate. The member
        /// gets a map with the same fixed options as the list case, and a nested ITCMapClasse is
        /// built for the member's own data type. Both go into an ITCAgregatMapClasse child of
        /// mapClasse. Returns false when the attribute is absent.
        /// </summary>
        private static bool Add_PropertyFieldAgregatInfosMap(MemberInfo memberInfo, ITCMapClasse mapClasse)
        {
            AgregatMapInfosAttribute[] agregatMapInfosAttributes = StandardAttributeUtils.GetCustomAttributes<AgregatMapInfosAttribute,MemberInfo>(memberInfo, false);
            if (CollectionUtils.IsElementArray(agregatMapInfosAttributes))
            {

                ITCFieldMappingInfos infosFieldMapping = new ITCFieldMappingInfos();
                try
                {
                    infosFieldMapping.NomChamp = memberInfo.Name;
                    infosFieldMapping.PrimaryKey = false;
                    infosFieldMapping.SegmentedKey = false;
                    infosFieldMapping.IgnoreDBNull = true;
                    infosFieldMapping.Browsable = false;
                    infosFieldMapping.AutoPK = false;

                    IITCMapChamp  mapChamp ;
                    if (memberInfo is PropertyInfo)
                    {
                        mapChamp = new ITCMapProperty((PropertyInfo)memberInfo, mapClasse, infosFieldMapping);
                    }
                    else
                    {
                        mapChamp = new ITCMapField((FieldInfo)memberInfo, mapClasse, infosFieldMapping);
                    }

                  
                    // The nested type comes from the member map's TypeofData, so the member map
                    // has to be created first. In the list case the type comes from the attribute
                    // instead.
                    ITCMapClasse mapAgregat = new ITCMapClasse(mapChamp.TypeofData );

                    ITCAgregatMapClasse agM = new ITCAgregatMapClasse(mapChamp, mapClasse, mapAgregat, agregatMapInfosAttributes[0]);
                    mapClasse.AddMapChild(agM);
                   
                   
                    return true;
                }
                finally
                {
                    infosFieldMapping.Dispose();
                }

            }
            else
                return false;
        }

        /// <summary>
        /// Uses the first FieldMappingAttribute on the field. When it gives no column name, the
        /// field name is used, so a field _code with an unnamed attribute maps as _code. Returns
        /// false when the attribute is absent, which lets the caller try the aggregate forms.
        /// </summary>
        private static bool Add_FieldInfosMap(FieldInfo field, ITCMapClasse mapclasse)
        {
            FieldMappingAttribute[] fieldMappingAttributes = StandardAttributeUtils.GetCustomAttributes<FieldMappingAttribute,FieldInfo>(field, false);
            if (CollectionUtils.IsElementArray(fieldMappingAttributes))
            {
                // The default name is written into the attribute object itself before the map is
                // built from it.
                if (STRUtils.IsNullOrWhiteSpace(fieldMappingAttributes[0].NomChamp))
                    fieldMappingAttributes[0].NomChamp = field.Name;
                ITCMapField mapField = new ITCMapField(field, mapclasse, fieldMappingAttributes[0]);
                mapclasse.AddMap(mapField);
               
                
                return true;
            }
            else 
                return false ;
        }

        /// <summary>
        /// Property counterpart of Add_FieldInfosMap: the first FieldMappingAttribute yields an
        /// ITCMapProperty, named after the property when the attribute leaves the name empty.
        /// Returns false when the attribute is absent.
        /// </summary>
        private static bool Add_PropetyInfosMap(PropertyInfo property, ITCMapClasse mapclasse)
        {
            FieldMappingAttribute[] fieldMappingAttributes = StandardAttributeUtils.GetCustomAttributes<FieldMappingAttribute,PropertyInfo>(property,false);
            if (CollectionUtils.IsElementArray(fieldMappingAttributes))
            {
                if (STRUtils.IsNullOrEmpty(fieldMappingAttributes[0].NomChamp))
                   fieldMappingAttributes[0].NomChamp = property.Name;

                ITCMapProperty mapProperty =new ITCMapProperty(property, mapclasse, fieldMappingAttributes[0]);
                mapclasse.AddMap(mapProperty);
               
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// For each declared property, tries the forms in a fixed order and stops at the first that
        /// applies: plain mapping, then single aggregate, then list aggregate. A property that
        /// matches none of them is skipped.
        /// </summary>
        internal static void Add_PropertyInfosMapping(ITCMapClasse mapclasse, Type typeClasse)
        {
            PropertyInfo[] properts = typeClasse.GetProperties(OptionPublicPrivateType);
            foreach (PropertyInfo property in properts)
            {
                if (!Add_PropetyInfosMap(property, mapclasse))
                {
                    if (!Add_PropertyFieldAgregatInfosMap(property, mapclasse))
                    {
                        Add_PropertyFieldListAgregatMap(property, mapclasse);
                    }
                }
            }
        }
        #region ITCMapStoredProcedure

        /// <summary>
        /// Same lookup and default name as the class version, but the map is added to the
        /// stored-procedure map.
        /// </summary>
        private static bool Add_FieldInfosMap(FieldInfo field, ITCMapStoredProcedure mapStoredProcedure)
        {
            FieldMappingAttribute[] fieldMappingAttributes = StandardAttributeUtils.GetCustomAttributes<FieldMappingAttribute,FieldInfo>(field, false);
            if( CollectionUtils.IsElementArray(fieldMappingAttributes))
            {
                if (STRUtils.IsNullOrWhiteSpace(fieldMappingAttributes[0].NomChamp)) fieldMappingAttributes[0].NomChamp = field.Name;
                ITCMapField mapField = new ITCMapField(field, mapStoredProcedure, fieldMappingAttributes[0]);
                mapStoredProcedure.AddMap(mapField);
              
                return true;

            }
            return false;
        }

        private static bool Add_PropetyInfosMap(PropertyInfo property, ITCMapStoredProcedure mapStoredProcedure)
        {
            FieldMappingAttribute[] fieldMappingAttributes = StandardAttributeUtils.GetCustomAttributes<FieldMappingAttribute,PropertyInfo>(property, false);
            if (CollectionUtils.IsElementArray(fieldMappingAttributes))
            {
                if (STRUtils.IsNullOrEmpty(fieldMappingAttributes[0].NomChamp)) fieldMappingAttributes[0].NomChamp = property.Name;

                ITCMapProperty mapProperty = new ITCMapProperty(property, mapStoredProcedure, fieldMappingAttributes[0]);
                mapStoredProcedure.AddMap(mapProperty);
                return true;
            }
                return false;
        }
        /// <summary>
        /// Only plain FieldMappingAttribute members are mapped for a stored procedure, and the
        /// boolean result is ignored, so unmarked properties are skipped without notice.
        /// </summary>
        internal static void Add_PropertyInfosMapping(ITCMapStoredProcedure mapStoredProcedure, Type typeClasse)
        {
            PropertyInfo[] properties = typeClasse.GetProperties(OptionPublicPrivateType);
            foreach (PropertyInfo property in properties)
            {
                Add_PropetyInfosMap(property, mapStoredProcedure);
            }
        }
        internal static void Add_FieldInfosMapping(ITCMapStoredProcedure mapStoredProcedure, Type typeClasse)
        {
            FieldInfo[] fields = typeClasse.GetFields(OptionPublicPrivateType);
            foreach (FieldInfo field in fields)
            {
                Add_FieldInfosMap(field, mapStoredProcedure);
            }
        }
        #endregion ITCMapStoredProcedure
        /// <summary>
        /// Field counterpart of Add_PropertyInfosMapping, using the same order: plain mapping, then
        /// aggregate, then list aggregate.
        /// </summary>
        internal static void Add_FieldInfosMapping(ITCMapClasse mapclasse, Type typeClasse)
        {
            FieldInfo[] fields = typeClasse.GetFields(OptionPublicPrivateType);
            foreach (FieldInfo field in fields)
            {
                if (!Add_FieldInfosMap(field, mapclasse))
                {
                    if (!Add_PropertyFieldAgregatInfosMap(field, mapclasse))
                    {
                        Add_PropertyFieldListAgregatMap(field, mapclasse);
                    }
                } 
             
            }
        }
              


        /// <summary>
        /// The attribute lookup passes true for inheritance, so an attribute on a base class also
        /// counts. Without one, a new ITCFactoryProviderReadData over ITCReflexionReadData is
        /// created on every call.
        /// </summary>
        internal static IITCFactoryProviderReadData NewFactoryProviderReadData(Type typeClasse)
        {
            FactoryProviderReadDataAttribute[] factoryProviderReadDataAttributes = StandardAttributeUtils.GetCustomAttributes<FactoryProviderReadDataAttribute,Type>(typeClasse, true);
            if (CollectionUtils.IsElementArray(factoryProviderReadDataAttributes))
                return factoryProviderReadDataAttributes[0].FactoryProviderReadData;
            else
                return new ITCFactoryProviderReadData<ITCReflexionReadData>();
        }

        /// <summary>
        /// Looks up the attribute the same way, inheritance included, but yields null when the type
        /// has none.
        /// </summary>
        [Obsolete("A terminer")]
        internal static IITCFactoryProviderSQLCommande NewFactoryProviderSQLCommande(Type typeClasse)
        {
            FactoryProviderSQLCommandeAttribute[] factoryProviderSQLCommandeAttributes = StandardAttributeUtils.GetCustomAttributes<FactoryProviderSQLCommandeAttribute,Type>(typeClasse, true);
            if(CollectionUtils.IsElementArray(factoryProviderSQLCommandeAttributes))
                return factoryProviderSQLCommandeAttributes[0].FactoryProviderSQLCommande;
            else
                return null;
        }


        #endregion Methodes
    }
}
