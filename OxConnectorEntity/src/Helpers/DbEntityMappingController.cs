/*
 * Static registry of database entity mappings grouped by connector type. Each connector type gets
 * its own RegistriesDbEntityMapping, stored in a synchronized Hashtable and created the first time
 * any method is called for that type. Every public method resolves that registry through
 * GetRegistries and forwards to it, so mappings added for one connector are not seen by another.
 */
using System;
using System.Collections;

namespace OxConnectorEntity.Helpers
{
    public static class DbEntityMappingController
    {
        #region Membres statiques et constructeurs
            #region Membres
                /// <summary>
                /// Kept for the process lifetime: registries are never removed from it, and Clear
                /// only empties one registry's mappings.
                /// </summary>
                private static Hashtable _MappingEntity
                    = Hashtable.Synchronized(new Hashtable());
            #endregion

            #region Méthodes

                private static RegistriesDbEntityMapping GetRegistries<Connector>() where Connector : IValnetiaConnector
                {
                    Type typeOfConnector = typeof(Connector);
                    // Lazy creation: the registry is built on first access for a connector type
                    // and returned by every later call for that type.
                    if (!_MappingEntity.Contains(typeOfConnector))
                        _MappingEntity[typeOfConnector] = new RegistriesDbEntityMapping(typeOfConnector);
                    return (RegistriesDbEntityMapping)_MappingEntity[typeOfConnector];

                }

                public static IDbEntityMapping AddMapping<Connector>(Type typeOfEntity,
                    IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces.IITCSQLCommande[] sqlCommands,
                    IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces.IITCSQLCommande[]  sqlCountCommands) where Connector : IValnetiaConnector
                {
                    // Adding a second mapping for an entity type already registered under the same
                    // connector throws, because the registry stores mappings with Hashtable.Add.
                    return GetRegistries<Connector>().AddMapping(typeOfEntity, sqlCommands, sqlCountCommands);
                }

                public static IDbEntityMapping AddMapping<Connector>(Type typeOfEntity,
                    params IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces.IITCSQLCommande[] sqlCommands) where Connector : IValnetiaConnector
                {
                    return GetRegistries<Connector>().AddMapping(typeOfEntity, sqlCommands);
                }

                public static void AddMapping<Connector>(IDbEntityMapping mapping) where Connector : IValnetiaConnector
                {
                    GetRegistries<Connector>().AddMapping(mapping);
                   
                }

                public static bool Contains<Connector>(Type typeOfEntity) where Connector : IValnetiaConnector
                {
                    return GetRegistries<Connector>().Contains(typeOfEntity);
                }

                /// <summary>
                /// Returns null when the entity type has no mapping for this connector.
                /// </summary>
                public static IDbEntityMapping GetConnectorEntityMapping<Connector>(Type typeOfEntity) where Connector : IValnetiaConnector
                {
                    return GetRegistries<Connector>().GetEntityMapping(typeOfEntity);
                }

                public static void Clear<Connector>() where Connector : IValnetiaConnector
                {
                    GetRegistries<Connector>().Clear();
                }

            #endregion
        #endregion

       
    }
}
