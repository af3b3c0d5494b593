using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.RegisterClasse;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;


namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Classe ITCProviderDataPlugConnexion
    /// </summary>
    public sealed class ITCProviderDataPlugConnexion : IITCProviderConfConnexionStringAndRefDriver
    {

        #region Constantes
        
        /// <summary>
        /// Donnée xml section desktop
        /// </summary>
        private const string cst_Desktop = "DataPlug";

        /// <summary>
        /// Constante desktop database 2012
        /// </summary>
        private const string cst_DesktopLocalDb2012 = "DataPlugLocalDB";

        /// <summary>
        /// Constante desktop database 2019
        /// </summary>
        private const string cst_DesktopSQLServer2019 = "DataPlugSQLServer2019";

        #endregion

        #region attributes static
        // Variable de transit
        private static string _DriverName;
        /// <summary>
        /// These fields are static and filled once by Init when the type is initialised. Every
        /// instance therefore reports the same driver and connection string.
        /// </summary>
        private static string _CurrentConnectionString;
        #endregion

        #region Constructors statics

        /// <summary>
        /// Méthode statique Init
        /// </summary>
        /// <returns>Retourne true si valide</returns>
        private static bool Init()
        {
            // Récupére les informations par rapport au fichier xml
            IITCConfigurationConnexions conf = ControlerRegisterClass.ConfigManager.GetApplicationSection("Connexions") as IITCConfigurationConnexions;

            // Controle la bonne interpretation de la section
            if (conf != null)
            {
                // The configuration key is chosen from the database file name. The SQL Server 2019
                // file is tested before the LocalDB file, and anything else falls back to
                // "DataPlug". A match at index 0 is not counted, so the path must have something
                // before the file name.
                string t_AttachDBFileName = DataHelper.GetDataBasePathFile();
                string t_DataPlug;
                if (t_AttachDBFileName.ToUpper().IndexOf(STRUtils.UpperCase("MiroVanPlugSQLServer2019.MDF")) > 0) 
                    t_DataPlug = cst_DesktopSQLServer2019;
                else if (t_AttachDBFileName.ToUpper().IndexOf(STRUtils.UpperCase("MiroVanPlugLocalDB.MDF")) > 0)
                    t_DataPlug = cst_DesktopLocalDb2012;
                else
                    t_DataPlug = cst_Desktop;
                
                // When the key is missing, or the "Connexions" section is missing, Init returns
                // false. NameDriver and ConnectionString then stay null.
                IITCConnexionRefDriver conn = conf.Connexions.GetElementByKey(t_DataPlug);
                if (conn != null)
                {
                    t_DataPlug = _DriverName = conn.NameDriver;
                    _CurrentConnectionString = conn.ConnectionString;
                    // The placeholders are replaced without regard to case. For example, "Data
                    // Source=#MACHINENAME#" becomes the local machine's name.
                    _CurrentConnectionString = _CurrentConnectionString.StringReplaceIgnoreCase("#ATTACHDBFILENAME#" , t_AttachDBFileName);
                    _CurrentConnectionString = _CurrentConnectionString.StringReplaceIgnoreCase("#MACHINENAME#", Environment.MachineName);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Transit variable
        /// </summary>
        private static bool _IsInit = Init();

        /// <summary>
        /// Gets the name of the driver.
        /// </summary>
        /// <value>
        /// The name of the driver.
        /// </value>
        public string NameDriver => _DriverName;
        

        #endregion

        #region Properties

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <value>
        /// The connection string.
        /// </value>
        public string ConnectionString => _CurrentConnectionString;
        

        #endregion

        #region Methods

        /// <summary>
        /// Nothing happens here. All configuration was already done by the static initialiser.
        /// </summary>
        public void Initialisation(object context, Type type)
        {
        }


        #endregion


    }
}
