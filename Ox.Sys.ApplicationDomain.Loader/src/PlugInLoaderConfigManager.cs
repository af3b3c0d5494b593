/*
 * Chooses where a plug-in's configuration comes from and exposes it through IWrapperConfigManager
 * as AppSettings, connection strings and named sections. The constructor reads the loader's setup
 * information once. When config sharing is on and ConfFileMode is not its default, it builds two
 * sources: the plug-in's own file or an empty manager, and a root source that is the root file, an
 * empty manager or a manager created by reflection. It merges them in _WrapMultiConfigManager, in
 * an order set by the mode; otherwise it uses a single source. The outer class forwards every
 * member to that chosen wrapper, and the merged manager builds its collections lazily under a
 * type-wide lock.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Threading;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.ApplicationDomain.Loader
{
    /// <summary>
    /// Enveloppe class to carry the configuration management of a plug-in.
    /// </summary>
    internal sealed class PlugInLoaderConfigManager : IWrapperConfigManager
    {
        #region Private definition

        /// <summary>
        /// delegate NewConfigurationHandler
        /// </summary>
        private delegate Configuration NewConfigurationHandler(IOxPlugInLoader plugInLoader);

        #endregion

        #region Private global variables

        /// <summary>
        /// handle to <see cref="IWrapperConfigManager"/>
        /// </summary>
        private IWrapperConfigManager wrapperConfigManger;

        #endregion

        /// <summary>
        /// Constructor <see cref="PlugInLoaderConfigManager"/>
        /// </summary>
        /// <param name="plugInLoader"></param>
        public PlugInLoaderConfigManager(IOxPlugInLoader plugInLoader)
        {
            // Whether a root configuration file path is set; the flag is used both for the
            // mandatory check below and later to pick the root source.
            Boolean withConfigurationFileRoot = !plugInLoader.SetupInformation.ConfigurationFileRoot.IsNullOrWhiteSpace();

            // A plug-in that must inherit configuration but has no root file can only get it by
            // sharing the config file, so construction fails here when sharing is off.
            if(!withConfigurationFileRoot && plugInLoader.Information.InheritsMandatoryConf && !plugInLoader.SetupInformation.SharingConfigFile)
                throw new ConfigManagerPluginLoaderException("SharingConfigFile is Mandatory for " + plugInLoader.SetupInformation.ApplicationName);


            // Do not take in first the Conf Of the dll context
            if (plugInLoader.SetupInformation.SharingConfigFile
                    && plugInLoader.Information.ConfFileMode != default(OxPlugInConfFileMode))
            {
                // src1 holds the plug-in's own source and src2 the root source; the switch below
                // decides which of them the merged manager consults first.
                IWrapperConfigManager src1;
                IWrapperConfigManager src2;

                // Build a wrapper manager config on "default" Configuration
                if (!plugInLoader.SetupInformation.ConfigurationFile.IsNullOrWhiteSpace())
                {
                    // The handler runs inside the nested constructor, so a missing plug-in file
                    // throws here, during construction, rather than on first read.
                    src1 = new _PlugInLoaderConfigManager(plugInLoader, NewDefaultConfigManager);

                    // With a plug-in file present, the root side is the root file when one is set,
                    // otherwise an empty manager that contributes no keys or sections.
                    if(withConfigurationFileRoot)
                        src2 = new _PlugInLoaderConfigManager(plugInLoader, NewAppRootConfigManager);
                    else
                        src2 = new _PlugInLoaderNullConfigManager(plugInLoader);

                }
                else
                {
                    // Without a plug-in file, the plug-in side is empty and the root side comes
                    // from the type named in TypeOfConfManager, which this path requires.
                    src1 = new _PlugInLoaderNullConfigManager(plugInLoader);
                    src2 = NewAppRootDefaultConfigManager(plugInLoader);
                }

                // The first argument of _WrapMultiConfigManager wins on duplicate keys or
                // sections. PriorityPlugIn puts the plug-in source first and PriorityRootApp the
                // root source. IntegritySection uses plug-in-first order but throws on any
                // duplicate instead of choosing. Any other mode value throws.
                switch (plugInLoader.Information.ConfFileMode)
                {
                    case OxPlugInConfFileMode.PriorityPlugIn:
                    case OxPlugInConfFileMode.IntegritySection:
                        wrapperConfigManger = new _WrapMultiConfigManager(plugInLoader, src1, src2);
                        break;
                    case OxPlugInConfFileMode.PriorityRootApp:
                        wrapperConfigManger = new _WrapMultiConfigManager(plugInLoader, src2, src1);
                        break;
                    default:
                        throw new OxArgumentException(plugInLoader.Information.ConfFileMode.ToString());
                }
            }
            else
            {
                // Case of the loading along the process
                if (!plugInLoader.SetupInformation.ConfigurationFile.IsNullOrWhiteSpace())
                    wrapperConfigManger = new _PlugInLoaderConfigManager(plugInLoader, NewDefaultConfigManager);
                else
                    wrapperConfigManger = new _PlugInLoaderNullConfigManager(plugInLoader);
            }
        }

        #region IWrapperConfigManager Membres

        /// <summary>
        /// Get ConnectionString
        /// </summary>
        public ConnectionStringSettingsCollection ConnectionStrings
        {
            get
            {
                // The interface types its connection strings as object, so the value is cast here.
                // The nested managers in this file return a ConnectionStringSettingsCollection,
                // which satisfies the cast.
                return (ConnectionStringSettingsCollection)wrapperConfigManger.ConnectionStrings;
            }
        }

        /// <summary>
        /// Get AppSettings
        /// </summary>
        public NameValueCollection AppSettings
        {
            get
            {
                return wrapperConfigManger.AppSettings;
            }
        }

        /// <summary>
        /// Method GetApplicationSection
        /// </summary>
        /// <param name="in_Section"></param>
        /// <returns></returns>
        public object GetApplicationSection(string in_Section)
        {
            return wrapperConfigManger.GetApplicationSection(in_Section);
        }

        #endregion

        #region IConfigManager Membres

        /// <summary>
        /// Explicit interface member: the object-typed view forwards to the typed property, so both
        /// views give the same result.
        /// </summary>
        object IWrapperConfigManager.ConnectionStrings
        {
            get { return ConnectionStrings; }
        }

        #endregion

        #region New ConfigurationManager

        /// <summary>
        /// PlugIn Config File
        /// </summary>
        /// <param name="plugInLoader"></param>
        /// <returns></returns>
        private static Configuration NewDefaultConfigManager(IOxPlugInLoader plugInLoader)
        {
            // The file's existence is checked before mapping, so a wrong path fails with the
            // file-not-found exception carrying that path.
            if (!(FilesUtils.Exists(plugInLoader.SetupInformation.ConfigurationFile)))
                throw new OxFileNotFoundExceptionException(plugInLoader.SetupInformation.ConfigurationFile);

            // Mapping only ExeConfigFilename opens the given file as if it were an application's
            // config file, independent of the running process's own config.
            ExeConfigurationFileMap map = new ExeConfigurationFileMap
            {
                ExeConfigFilename = plugInLoader.SetupInformation.ConfigurationFile
            };

            // ConfigurationUserLevel.None opens only the application-level configuration, with no
            // roaming or local user files merged in.
            return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// lazzy reference to GlobalLoad App Config
        /// </summary>
        /// <param name="plugInLoader"></param>
        /// <returns></returns>
        private static Configuration NewAppRootConfigManager(IOxPlugInLoader plugInLoader)
        {
            // Unlike NewDefaultConfigManager, no existence check is made on the root file path
            // before it is opened.
            return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap() { ExeConfigFilename = plugInLoader.SetupInformation.ConfigurationFileRoot }, ConfigurationUserLevel.None);
        }

        /// <summary>
        /// <see cref="IWrapperConfigManager"/> for to the GlobalLoad App Config
        /// </summary>
        /// <param name="plugInLoader"></param>
        /// <returns></returns>
        private static IWrapperConfigManager NewAppRootDefaultConfigManager(IOxPlugInLoader plugInLoader)
        {
            // A blank type name is rejected before any type lookup is attempted.
            if (plugInLoader.SetupInformation.TypeOfConfManager.IsNullOrWhiteSpace())
                throw new OxArgumentException("SetupInformation.TypeOfConfManager not defined");
            
            Type type = TypeUtils.GetType(plugInLoader.SetupInformation.TypeOfConfManager, false, true);
            // A type name that does not resolve yields null here and is turned into an exception
            // rather than failing later at creation.
            if(type == null)
            throw new UnloadTYpeOfConfManagerException("plugInLoader.SetupInformation.TypeOfConfManager");

            try
            {
                // Any failure in creating the instance, including an InvalidCastException when the
                // type does not implement IWrapperConfigManager, is rethrown as
                // ConfigManagerPluginLoaderException with the original as inner exception.
                return (IWrapperConfigManager)TypeUtils.CreateInstanceWithReflectionPermission(type);
            }
            catch (Exception e)
            {
                throw new ConfigManagerPluginLoaderException("Create Instance" + plugInLoader.SetupInformation.TypeOfConfManager, e);
            }
        }

        #endregion

        #region private class

        /// <summary>
        /// Implementation of <see cref="IWrapperConfigManager"/> 
        /// without any <see cref="Configuration"/>: empty AppSettings and ConnectionStrings, no section.
        /// </summary>
        private sealed class _PlugInLoaderNullConfigManager : IWrapperConfigManager
        {
            /// <summary>
            /// AppSettings
            /// </summary>
            private readonly NameValueCollection _AppSettings;

            /// <summary>
            /// NullConnectionStrings
            /// </summary>
            private readonly ConnectionStringSettingsCollection _EmptyConnectionStrings = new ConnectionStringSettingsCollection();

            /// <summary>
            /// Constructor <see cref="_PlugInLoaderNullConfigManager"/>
            /// </summary>
            /// <param name="plugInLoader"></param>
            public _PlugInLoaderNullConfigManager(IOxPlugInLoader plugInLoader)
            {
                // Each instance gets its own empty collection, so entries a caller adds are
                // visible only through this instance.
                _AppSettings = new NameValueCollection();
            }

            #region IWrapperConfigManager Membres

            /// <summary>
            /// Get ConnectionString
            /// </summary>
            public ConnectionStringSettingsCollection ConnectionStrings
            {
                get
                {
                    // The same empty collection backs both the typed and the object-typed
                    // connection string views.
                    return _EmptyConnectionStrings;
                }
            }

            /// <summary>
            /// Get AppSettings
            /// </summary>
            public NameValueCollection AppSettings
            {
                get
                {
                    return _AppSettings;
                }
            }

            /// <summary>
            /// Method GetApplicationSection
            /// </summary>
            /// <param name="in_Section"></param>
            /// <returns></returns>
            public object GetApplicationSection(string in_Section)
            {
                // Null for every name means that, inside the merged manager, a lookup always falls
                // through to the other source.
                return null;
            }

            #endregion

            #region IConfigManager Membres

            object IWrapperConfigManager.ConnectionStrings
            {
                get
                {
                    return _EmptyConnectionStrings;
                }
            }

            #endregion
        }

        /// <summary>
        /// Implementation of wrapperConfigManager for plug-in context
        /// </summary>
        private sealed class _PlugInLoaderConfigManager : IWrapperConfigManager
        {
            /// <summary>
            /// Global <see cref="Configuration"/>
            /// </summary>
            private readonly Configuration currentConfiguration;
            
            /// <summary>
            /// AppSettings
            /// </summary>
            private NameValueCollection _AppSettings;

            

            /// <summary>
            /// Constructor <see cref="_PlugInLoaderConfigManager"/>
            /// </summary>
            /// <param name="plugInLoader"></param>
            /// <param name="handler"></param>
            public _PlugInLoaderConfigManager(IOxPlugInLoader plugInLoader, NewConfigurationHandler handler)
            {
                // The Configuration is opened once, when the object is built; it is never
                // reopened, so later edits to the file are not seen.
                currentConfiguration = handler(plugInLoader);
            }

            #region IWrapperConfigManager Membres

            /// <summary>
            /// Get ConnectionString
            /// </summary>
            public ConnectionStringSettingsCollection ConnectionStrings
            {
                get
                {
                    // Connection strings are re-read from the section on every access and are not
                    // cached, unlike AppSettings.
                    Object obj = GetApplicationSection("connectionStrings");

                    // The type check is exact, so a section whose type derives from
                    // ConnectionStringsSection is rejected as invalid, as is a missing section.
                    if (obj == null || obj.GetType() != typeof(ConnectionStringsSection))
                    {
                        throw new PlugInLoaderConfigManagerException("Config_connectionstrings_declaration_invalid");
                    }

                    return ((ConnectionStringsSection)obj).ConnectionStrings;
                }
            }

            /// <summary>
            /// Get AppSettings
            /// </summary>
            public NameValueCollection AppSettings
            {
                get
                {
                    // The collection is built on first access and reused afterwards; a build that
                    // throws leaves the field null, so the next access tries again.
                    if (_AppSettings == null)
                    {
                        Type _type = typeof(_PlugInLoaderConfigManager);

                        // The lock is the class's Type object, which is shared by every instance,
                        // so concurrent first builds in different instances also wait on one
                        // another.
                        Monitor.Enter(_type);

                        try
                        {
                            Object obj = GetApplicationSection("appSettings");

                            // A missing appSettings section, or one of another type, throws rather
                            // than yielding an empty collection.
                            if (obj == null || !(obj is AppSettingsSection))
                            {
                                throw new PlugInLoaderConfigManagerException("Config_appsettings_declaration_invalid");
                            }

                            AppSettingsSection appSettingsSection = (AppSettingsSection)obj;

                            // The values are copied into a new collection sized to the entry
                            // count, so callers that change it do not touch the underlying
                            // Configuration object.
                            _AppSettings = new NameValueCollection(appSettingsSection.Settings.Count);

                            // Each key maps to a single element, so one Add per key gives one
                            // value per key.
                            foreach (string key in appSettingsSection.Settings.AllKeys)
                            {
                                _AppSettings.Add(key, appSettingsSection.Settings[key].Value);
                            }
                        }
                        finally
                        {
                            Monitor.Exit(_type);
                        }
                    }

                    return _AppSettings;
                }
            }

            /// <summary>
            /// Method GetApplicationSection
            /// </summary>
            /// <param name="section"></param>
            /// <returns></returns>
            public object GetApplicationSection(string section)
            {
                // Configuration.GetSection returns null for an undeclared section name, which
                // callers here treat as absent.
                return currentConfiguration.GetSection(section);
            }

            #endregion

            #region IConfigManager Membres

            /// <summary>
            /// untrapped method
            /// </summary>
            object IWrapperConfigManager.ConnectionStrings
            {
                get { return ConnectionStrings; }
            }
            #endregion
        }

        /// <summary>
        /// Implementation of wrapperConfigManager for combination (with feature) 
        /// of plug-in context, process context or void
        /// </summary>
        private sealed class _WrapMultiConfigManager : IWrapperConfigManager
        {
            /// <summary>
            /// First manager configuration
            /// </summary>
            private readonly IWrapperConfigManager wrapperConfigManager1;

            /// <summary>
            /// Second manager configuration
            /// </summary>
            private readonly IWrapperConfigManager wrapperConfigManager2;

            /// <summary>
            /// plugInLoader Info
            /// </summary>
            private readonly IOxPlugInLoader plugInLoader;
            
            /// <summary>
            /// ConnectionString
            /// </summary>
            private ConnectionStringSettingsCollection connectionString;

            /// <summary>
            /// AppSettings
            /// </summary>
            private NameValueCollection _AppSettings;


            /// <summary>
            /// Construct all AppSettings in one unique <see cref="NameValueCollection"/>
            /// </summary>
            /// <returns></returns>
            private NameValueCollection BuildAppSettings()
            {
                // Both sources are copied, so merging never changes the sources' own cached
                // collections; the copy of the first source becomes the result.
                NameValueCollection src1 = new NameValueCollection(wrapperConfigManager1.AppSettings);
                NameValueCollection src2 = new NameValueCollection(wrapperConfigManager2.AppSettings);

                // Keys from the second source are added only when missing from the first. Example:
                // first {A=1}, second {A=2, B=3} gives {A=1, B=3} under the priority modes, while
                // IntegritySection throws on A. A key whose value in the first source is null
                // counts as missing here.
                foreach(String key in src2.AllKeys)
                    if (src1.Get(key) != null)
                    {
                        if (plugInLoader.Information.ConfFileMode == OxPlugInConfFileMode.IntegritySection)
                            throw new IntegrityConfigSectionLoaderException("Duplicate Value (AppSettings) : " + key);
                    }
                    else
                        src1.Add(key, src2.Get(key));

                return src1;
            }

            /// <summary>
            /// Construct all ConnectionString in one unique <see cref="ConnectionStringSettingsCollection"/>
            /// </summary>
            /// <returns></returns>
            private ConnectionStringSettingsCollection BuildConnectionStringSettingsCollection()
            {
                // A fresh collection is filled so that neither source's collection is altered by
                // the merge.
                ConnectionStringSettingsCollection dest = new ConnectionStringSettingsCollection();

                // Both sources must return a ConnectionStringSettingsCollection through the
                // object-typed property, including a reflection-created root manager; otherwise
                // this cast throws.
                ConnectionStringSettingsCollection src1 =
                    (ConnectionStringSettingsCollection) wrapperConfigManager1.ConnectionStrings;
                ConnectionStringSettingsCollection src2 =
                    (ConnectionStringSettingsCollection) wrapperConfigManager2.ConnectionStrings;

                // Every entry from the first source goes in unconditionally, which is what gives
                // the first source priority.
                foreach (ConnectionStringSettings connectionStringSetting in src1)
                    dest.Add(connectionStringSetting);

                // The name indexer returns null for an unknown name, so second-source entries are
                // added only when their name is new, and IntegritySection throws on a repeated
                // name.
                foreach (ConnectionStringSettings connectionStringSetting in src2)                
                    if(dest[connectionStringSetting.Name] == null)
                        dest.Add(connectionStringSetting);
                    else if (plugInLoader.Information.ConfFileMode == OxPlugInConfFileMode.IntegritySection)
                        throw new IntegrityConfigSectionLoaderException("Duplicate Value : " + connectionStringSetting.Name);

                return dest;
            }
            
            /// <summary>
            /// Constructor of <see cref="_WrapMultiConfigManager"/>
            /// </summary>
            /// <param name="plugInLoader"></param>
            /// <param name="wrapperConfigManager1"></param>
            /// <param name="wrapperConfigManager2"></param>
            public _WrapMultiConfigManager(IOxPlugInLoader plugInLoader, IWrapperConfigManager wrapperConfigManager1, IWrapperConfigManager wrapperConfigManager2)
            {
                // Nothing is read here; each merged collection is built on its first access.
                this.wrapperConfigManager1 = wrapperConfigManager1;
                this.wrapperConfigManager2 = wrapperConfigManager2;
                this.plugInLoader = plugInLoader;
            }

            #region IWrapperConfigManager Membres

            /// <summary>
            /// Get All ConnectionString
            /// </summary>
            public ConnectionStringSettingsCollection ConnectionStrings
            {
                get
                {

                    // The merged collection is cached after the first build, so later changes in
                    // either source are not reflected. A build that throws leaves the field null,
                    // and the next access retries.
                    if (connectionString == null)
                    {
                        Type _type = typeof(_WrapMultiConfigManager);

                        // The lock is the Type object shared by all _WrapMultiConfigManager
                        // instances, and it is the same lock the AppSettings getter uses.
                        Monitor.Enter(_type);

                        try
                        {
                            connectionString =  BuildConnectionStringSettingsCollection();
                        }

                        finally
                        {
                            Monitor.Exit(_type);
                        }
                    }

                    return connectionString;
                }
            }

            /// <summary>
            /// Get AppSettings
            /// </summary>
            public NameValueCollection AppSettings
            {
                get
                {
                    // Built once and then cached; BuildAppSettings can throw in IntegritySection
                    // mode, and in that case the field stays null.
                    if (_AppSettings == null)
                    {
                        Type _type = typeof(_WrapMultiConfigManager);

                        Monitor.Enter(_type);

                        try
                        {
                            _AppSettings = BuildAppSettings();

                        }
                        finally
                        {
                            Monitor.Exit(_type);
                        }
                    }

                    return _AppSettings;
                }
            }
            
            /// <summary>
            /// Method GetApplicationSection
            /// </summary>
            /// <param name="section"></param>
            /// <returns></returns>
            public object GetApplicationSection(string section)
            {
                // A null or blank section name is rejected here, whereas the single-source
                // managers pass it straight on.
                if (section.IsNullOrWhiteSpace())
                    throw new OxArgumentNullException("section");

                // The first source is asked first; the second is consulted only when the first
                // returns null, or when integrity checking needs it.
                Object obj = wrapperConfigManager1.GetApplicationSection(section);

                if (obj != null)
                {
                    // if wrapperConfigManager2 => null-> the better config is wrapperConfigManager1
                    if (plugInLoader.Information.ConfFileMode == OxPlugInConfFileMode.IntegritySection
                        && wrapperConfigManager2.GetApplicationSection(section) != null)
                        throw new IntegrityConfigSectionLoaderException("Duplicate section : " + section);

                    return obj;
                }
  
                // Null is returned when neither source has the section; IntegritySection raises no
                // error for a section found in only one source.
                return wrapperConfigManager2.GetApplicationSection(section);
            }

            #endregion

            #region IConfigManager Membres

            /// <summary>
            /// Non trapped method
            /// </summary>
            object IWrapperConfigManager.ConnectionStrings
            {
                get { return ConnectionStrings; }
            }
            #endregion
        }
 
#endregion
    }
}
