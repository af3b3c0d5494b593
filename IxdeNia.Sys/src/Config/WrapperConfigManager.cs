/*
 * Forwards connection strings, app settings and section lookups to the static ConfigurationManager
 * without changing them, so code holding an IWrapperConfigManager instance can reach application
 * configuration through that interface.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;

namespace IxdeNia.Sys.Config
{


    /// <summary>
    /// Wrapper sur ConfigurationManager
    /// </summary>
    [Serializable]
    internal sealed class WrapperConfigManager : IWrapperConfigManager
    {
        public WrapperConfigManager()
        { }


        #region IWrapperConfigManager Membres

        /// <summary>
        /// Wrap sur l'element ConfigurationManager.ConnectionStrings
        /// </summary>
        public ConnectionStringSettingsCollection ConnectionStrings
        {
            get
            {
                return ConfigurationManager.ConnectionStrings;
            }
        }

        /// <summary>
        /// Wrap sur l'element ConfigurationManager.AppSettings
        /// </summary>
        public NameValueCollection AppSettings
        {
            get
            {
                return ConfigurationManager.AppSettings;
            }
        }

        /// <summary>
        /// Wrap sur l'element ConfigurationManager.GetSection
        /// </summary>
        public object GetApplicationSection(string in_Section)
        {
            // ConfigurationManager.GetSection returns null when no section has this name.
            return ConfigurationManager.GetSection(in_Section);
        }

        #endregion

        #region IWrapperConfigManager<ConnectionStringSettingsCollection> Membres

        /// <summary>
        /// Explicit interface member that returns the same collection typed as object to callers
        /// holding only IWrapperConfigManager.
        /// </summary>
        object IWrapperConfigManager.ConnectionStrings
        {
            get { return this.ConnectionStrings; }
        }

        #endregion
    }
}
