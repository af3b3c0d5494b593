/*
 * Holds the mappings of one connector type, keyed by entity type, with helpers that build a
 * DbEntityMapping from SQL commands and register it in one step. DbEntityMappingController creates
 * one instance per connector type and forwards its calls here.
 */
using System;
using System.Collections;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using OxConnectorEntity;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace OxConnectorEntity.Helpers
{
    internal sealed class RegistriesDbEntityMapping : Ox.Sys.OxObject
    {

        #region Membres / Constructeurs

        private Hashtable _MappingEntity = Hashtable.Synchronized(new Hashtable());

        public Type TypeOfConnector { get; private set; }
        public RegistriesDbEntityMapping(Type typeOfConnector)
        {
            this.TypeOfConnector = typeOfConnector;
        }

        #endregion

        #region Méthodes

        public IDbEntityMapping AddMapping(Type typeOfEntity,
            IITCSQLCommande[] sqlCommands,
            IITCSQLCommande[] sqlCountCommands)
        {
            // The created mapping is registered under its TypeOfEntity and also returned to the
            // caller.
            IDbEntityMapping EntityMapping
                = new DbEntityMapping(sqlCommands, sqlCountCommands, typeOfEntity);
            AddMapping(EntityMapping);
            return EntityMapping;
        }

        public IDbEntityMapping AddMapping(Type typeOfEntity,
            params IITCSQLCommande[] sqlCommands)
        {
            // Variant without count commands, using the two-argument DbEntityMapping constructor.
            IDbEntityMapping EntityMapping
                = new DbEntityMapping(sqlCommands, typeOfEntity);
            AddMapping(EntityMapping);
            return EntityMapping;
        }

        public void AddMapping(IDbEntityMapping mapping)
        {
            // Hashtable.Add throws ArgumentException when a mapping for the same entity type is
            // already present, so each entity type maps once per connector.
            _MappingEntity.Add(mapping.TypeOfEntity, mapping);

        }

        public void Clear()
        {
            _MappingEntity.Clear();
        }

        public bool Contains(Type typeOfEntity)
        {
            return _MappingEntity.ContainsKey(typeOfEntity);
        }

        public IDbEntityMapping GetEntityMapping(Type typeOfEntity)
        {
            // Only a null key is rejected; an entity type that was never added yields null from
            // the Hashtable indexer.
            if (typeOfEntity == null)
                throw new OxArgumentNullException("typeOfEntity");
            return (IDbEntityMapping)(_MappingEntity[typeOfEntity]);
        }
        #endregion

    }
}
