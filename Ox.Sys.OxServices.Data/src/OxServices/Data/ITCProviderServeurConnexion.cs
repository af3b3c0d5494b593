/*
 * Resolves the driver name and connection string for the current machine from the "Connexions"
 * configuration section and exposes them through instance properties. The lookup runs once, in a
 * static initializer, so every instance shares the same two values, and configuration errors
 * surface when the type is first used. In production mode the configured entry names a provider
 * type that supplies the values; otherwise the entry's own values are used.
 */
namespace Ox.Sys.OxServices.Data
{
    using System;
    
    using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
    using IxdeNia.Sys.ITCData.Data.Query.Interfaces;

    using IxdeNia.Sys.Config;
    using IxdeNia.Sys.RegisterClasse;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Helpers;
    using Ox.Sys.OxServices.Ressources;

    
    
    public sealed class ITCProviderServeurConnexion : IITCProviderConfConnexionStringAndRefDriver
    {
        static string driverName;
        static string connectionString;

        /// <summary>
        /// Looks up the entry keyed by WebServerHelper.MapMachineName and returns true. It throws
        /// ProviderServeurConnexionException when the section or the entry is missing.
        /// </summary>
        static bool InitConnection()
        {
            IITCConfigurationConnexions config = ControlerRegisterClass.ConfigManager.GetApplicationSection("Connexions") as IITCConfigurationConnexions;

            if (config != null)
            {
                IITCConnexionRefDriver conn = config.Connexions.GetElementByKey(WebServerHelper.MapMachineName) ;

                if (conn != null)
                {
                    if (WebServerHelper.IsProd)
                    {
                        // NameDriver is resolved as a type, instantiated and cast to this same
                        // provider interface; the values are copied out and the instance is freed
                        // in finally, even if reading them throws.
                        var provider = (IITCProviderConfConnexionStringAndRefDriver)ClassUtils.NewInstance(TypeUtils.GetType(conn.NameDriver, true, true), true);
                        try
                        {
                            driverName = provider.NameDriver;
                            connectionString = provider.ConnectionString;
                        }
                        finally
                        {
                            ClassUtils.FreeAndNull(ref provider);
                        }
                    }
                    else
                    {
                        driverName = conn.NameDriver;
                        connectionString = conn.ConnectionString;
                    }
                    return true;
                }
                throw new ProviderServeurConnexionException(SR.ProviderServeurConnexion_NameMachineUndefined.Format(WebServerHelper.MapMachineName));
            }
            throw new ProviderServeurConnexionException(SR.ProviderServeurConnexion_ConfigNotDefined);
        }

        /// <summary>
        /// Because driverName and connectionString have no initializers of their own, the values
        /// InitConnection assigns here are kept; an exception thrown here reaches callers wrapped
        /// in a TypeInitializationException.
        /// </summary>
        private static bool _IsInit = InitConnection();
      
        public string NameDriver
        {
            get
            {
                return driverName;
            }
        }
        public string ConnectionString
        {
            get
            {
                return connectionString;
            }
        }
        /// <summary>
        /// Takes no action, because the values are fixed at type initialization.
        /// </summary>
        public void Initialisation(object context, Type type)
        {
        }
    }
}
