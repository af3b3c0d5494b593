/*
 * Creates manager drivers either from the configuration tied to a type or from an explicit driver
 * and connection string. The type-based path asks ManagerConfigQuery for the configuration found
 * for the sender and type. It then branches on which provider interface that configuration
 * implements, to pass on either a driver object or a driver name. Every overload ends in one of
 * the two ITCManagerDriver constructors. Overloads taking an IITCMapClasse read only its Isolation
 * before delegating.
 */
using System;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
    sealed class _FactoryManagerDriver : ITCObject, IITCFactoryManagerDriver
    {
        private IITCManagerDriver NewManagerByProvider(object in_Provider, TransactionIsolation isolation)
        {
            // The checks run in order: a provider implementing both interfaces is treated as
            // holding a driver object, not a driver name.
            if (in_Provider is IITCProviderConfConnexionStringAndDriver)
            {
                IITCProviderConfConnexionStringAndDriver _Provider = (IITCProviderConfConnexionStringAndDriver)in_Provider;
                return this.NewManagerDriver(_Provider.Driver, _Provider.ConnectionString, isolation);
            }
            else if (in_Provider is IITCProviderConfConnexionStringAndRefDriver)
            {
                IITCProviderConfConnexionStringAndRefDriver _Provider = (IITCProviderConfConnexionStringAndRefDriver)in_Provider;
                return this.NewManagerDriver(_Provider.NameDriver, _Provider.ConnectionString, isolation);
            }
            else
            {
                // The message includes the provider's full type name, so an unsupported
                // configuration class can be identified.
                throw new ITCException("Erreur typée à intégrer : Type de service non géré. Vérifier l'interface d'implémentée : " + in_Provider.GetType().FullName);
            }
        }

        /// <summary>
        /// Only mapClasse.Isolation is read here; the map itself is not passed on.
        /// </summary>
        public IITCManagerDriver NewManagerDriver(object sender, Type context, IITCMapClasse mapClasse)
        {
            return this.NewManagerDriver(sender, context, mapClasse.Isolation);
        }

        public IITCManagerDriver NewManagerDriver(object sender, Type context, TransactionIsolation isolation)
        {
            // A null result means no configuration was found for this sender and type, and it is
            // turned into an ITCException naming the type.
            var _ConfigurationQuery = ManagerConfigQuery.InfosDriverAttribute(sender, context);

            if (_ConfigurationQuery != null)
            {
                return NewManagerByProvider(_ConfigurationQuery, isolation);
            }
            else
            {
                throw new ITCException("Erreur typée à intégrer : Service non défini : " + context.FullName);
            }
        }

        /// <summary>
        /// Each call creates a new ITCManagerDriver; the factory keeps no state or cache between
        /// calls.
        /// </summary>
        public IITCManagerDriver NewManagerDriver(string driverName, string connectionString, TransactionIsolation isolation)
        {
            return new ITCManagerDriver(driverName, connectionString, isolation);
        }

        public IITCManagerDriver NewManagerDriver(string driverName, string connectionString, IITCMapClasse mapClasse)
        {
            return this.NewManagerDriver(driverName, connectionString, mapClasse.Isolation);
        }

        /// <summary>
        /// Use this overload when the provider already holds a driver instance rather than a driver
        /// name.
        /// </summary>
        public IITCManagerDriver NewManagerDriver(IITCDriver driver, string connectionString, TransactionIsolation isolation)
        {
            return new ITCManagerDriver(driver, connectionString, isolation);
        }

        public IITCManagerDriver NewManagerDriver(IITCDriver driver, string connectionString, IITCMapClasse mapClasse)
        {
            return this.NewManagerDriver(driver, connectionString, mapClasse.Isolation);
        }
    }
}
