/*
 * Builds messaging identities from named key-value parameters and reads those parameters back.
 * Each New...Identity method first checks its names through the Set... methods, then packs the
 * resulting key-value objects into a dictionary keyed by each item's Id. It passes that dictionary
 * to one of three factory instances created once for the type. Every key-value object is disposed
 * afterwards, whether the factory returns or throws. A server identity goes through the
 * local-client path with the server name also used as the client name, and GetValue reads one
 * entry back from such a dictionary.
 */
using System;
using System.Collections.Generic;

using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

using Ox.Sys.ModelException;
namespace Ox.Sys.MessagingSystems.Utils
{
    /// <summary>
    /// Contient toutes méthodes et constantes
    /// </summary>
    public static class IdentityMessagingHelper
    {

        /// <summary>
        /// Created once when the type initializes and shared by every caller; only the getters
        /// below expose them.
        /// </summary>
        readonly static IOxFactoryIdentityMessaging factoryIdentityServer = new _FactoryIdentityServer();
        readonly static IOxFactoryIdentityMessaging factoryIdentityLocalClient = new _FactoryLocalIdentityClient();
        readonly static IOxFactoryIdentityMessaging factoryIdentityLanClient = new _FactoryLanIdentityClient();

        public const int BufferSize = 4096;

        /// <summary>
        /// Key names under which the parameters are stored; the Set... methods use each one both as
        /// the dictionary key and as the exception text when the input is rejected.
        /// </summary>
        public const string KV_Name = "name";
        public const string KV_ServerName = "serverName";
        public const string KV_BufferSize = "bufferSize";
        public const string KV_MachineName = "machineName";

        #region Create identity

        public static IOxFactoryIdentityMessaging FactoryIdentityLanClient
        {
            get { return IdentityMessagingHelper.factoryIdentityLanClient; }
        }

        public static IOxFactoryIdentityMessaging FactoryIdentityServer
        {
            get { return IdentityMessagingHelper.factoryIdentityServer; }
        }



        public static IOxFactoryIdentityMessaging FactoryIdentityLocalClient
        {
            get { return IdentityMessagingHelper.factoryIdentityLocalClient; }
        }

        /// <summary>
        /// Returns the same instance as FactoryIdentityLocalClient, so local client identities are
        /// built by the local client factory.
        /// </summary>
        public static IOxFactoryIdentityMessaging FactoryIdentityClientRegistrie
        {
            get { return FactoryIdentityLocalClient; }
        }

        #region Create

        public static IOxIdentityMessaging NewServerIdentity(Object owner, String servername)
        {
            // Example: NewServerIdentity(owner, "srv") builds an identity with name "srv" and
            // serverName "srv", so a server identity is a local client whose name equals its
            // server name.
            return IdentityMessagingHelper.NewLocalClientIdentity(owner, servername, servername);
        }

        public static IOxIdentityMessaging NewLocalClientIdentity(Object owner, String servername, String name)
        {

            // SetName and SetServerName run before anything is built: a null or blank value throws
            // OxArgumentException naming the key, and no dictionary or identity is created.
            IDictionary<String, IITCKeyValue> vars = NewDictionary(SetName(name), SetServerName(servername));

            try
            {
                // The key-value objects are disposed in the finally block as soon as NewIdentity
                // returns or throws, so the identity cannot rely on them staying usable
                // afterwards.
                return FactoryIdentityClientRegistrie.NewIdentity(owner, vars);
            }
            finally
            {
                CollectionUtils.DisposeAll(vars.Values);
            }
        }

        public static IOxIdentityMessaging NewLanClientIdentity(Object owner, String servername, string machineName, String name)
        {

            // On prépare notre paramétrage
            IDictionary<String, IITCKeyValue> vars = NewDictionary(SetName(name), SetServerName(servername), SetMachineName(machineName));

            try
            {
                // Reads the field directly instead of the FactoryIdentityLanClient property; both
                // give the same instance.
                return factoryIdentityLanClient.NewIdentity(owner, vars);
            }
            finally
            {
                CollectionUtils.DisposeAll(vars.Values);
            }
        }


        #endregion

        #region Create into

        /// <summary>
        /// Each entry's key is the item's Id, so two items with the same Id make Dictionary.Add
        /// throw ArgumentException; the capacity is preset to the number of arguments.
        /// </summary>
        public static IDictionary<String, IITCKeyValue> NewDictionary(params IITCKeyValue[] kv)
        {
            Dictionary<String, IITCKeyValue> result = new System.Collections.Generic.Dictionary<string, IITCKeyValue>(kv.Length);

            foreach (IITCKeyValue t in kv)
            {
                result.Add(t.Id, t);
            }

            return result;
        }

        public static IITCKeyValue NewKeyValue(String name, Object value)
        {
            return new ITCKeyValue(name, value);
        }

        #endregion

        #region Set values

        public static IITCKeyValue SetName(String name)
        {
            if (STRUtils.IsNullOrWhiteSpace(name))
                throw new OxArgumentException(KV_Name);

            return NewKeyValue(KV_Name, name);
        }

        public static IITCKeyValue SetServerName(String serverName)
        {

            if (STRUtils.IsNullOrWhiteSpace(serverName))
                throw new OxArgumentException(KV_ServerName);


            return NewKeyValue(KV_ServerName, serverName);
        }

        public static IITCKeyValue SetMachineName(String machineName)
        {

            if (STRUtils.IsNullOrWhiteSpace(machineName))
                throw new OxArgumentException(KV_MachineName);


            return NewKeyValue(KV_MachineName, machineName);
        }

        /// <summary>
        /// Zero or negative sizes are rejected: 0 throws, 1 is accepted and stored under
        /// KV_BufferSize as a boxed int.
        /// </summary>
        public static IITCKeyValue SetBufferSize(int bufferSize)
        {

            if (bufferSize <= 0)
                throw new OxArgumentException("bufferSize <= 0");

            return NewKeyValue(KV_BufferSize, bufferSize);
        }




        #endregion

        /// <summary>
        /// A blank nameVar always throws. The lookup runs only when CollectionUtils.IsElementListe
        /// accepts the dictionary and the key is present, and a key whose stored entry is null
        /// counts as missing.
        /// </summary>
        public static T GetValue<T>(String nameVar, IDictionary<String, IITCKeyValue> keysValue, T defaultValue, bool throwNotFound)
        {

            IITCKeyValue val = null;

            if (STRUtils.IsNullOrWhiteSpace(nameVar)) throw new OxArgumentException("nameVar");

            if (CollectionUtils.IsElementListe(keysValue) && keysValue.ContainsKey(nameVar))
            {
                val = keysValue[nameVar];
            }

            if (val == null)
            {
                // With throwNotFound set, a missing key throws with "not found : " plus the key
                // name; otherwise defaultValue is returned unchanged.
                if (throwNotFound)
                    throw new OxArgumentException("not found : " + nameVar);

                return defaultValue;
            }

            // ok cast to T
            return (T)val.Value;
        }

        #endregion


    }
}
