/*
 * Gives static access to one environment description for the process. The static constructor loads
 * it once from the "OxEnvironmentInfos" application configuration section, and falls back to
 * DefaultEnvironmentInfos when that section yields no IOxEnvironmentInfos. Every property reads
 * from that single instance.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxDiagnostics;

namespace Ox.Sys.OxServices.Helpers
{
    public static class WebServerHelper
    {
        #region Const public
        public const string OxEnvironmentInfosSectionName = "OxEnvironmentInfos";
        #endregion

        #region Private Members
        static IOxEnvironmentInfos _OxEnvironmentInfos;
        #endregion

        #region Constructor
        /// <summary>
        /// Runs once, before the first use of any member, so configuration changes made after that
        /// are not seen.
        /// </summary>
        static WebServerHelper()
        {
            _OxEnvironmentInfos = WebServerHelper.initEnvironmentInformations();
        }
        #endregion

        #region Private method
        private static IOxEnvironmentInfos initEnvironmentInformations()
        {
            // The as cast gives null both when the section is missing and when it is of another
            // type, so both cases take the fallback.
            IOxEnvironmentInfos tmpOxEnvironmentInfos = ConfigurationUtils.ActifConfigManager.GetApplicationSection(OxEnvironmentInfosSectionName) as IOxEnvironmentInfos;
            if (tmpOxEnvironmentInfos == null)
            {
                return new DefaultEnvironmentInfos();
            }
            return tmpOxEnvironmentInfos;
        }
        #endregion

        #region Public Property
        public static IOxEnvironmentInfos OxEnvironmentInfos
        {
            get
            {
                return _OxEnvironmentInfos;
            }
        }

        public static OxEnvironmentServer EnvironmentServerInfos
        {
            get { return _OxEnvironmentInfos.Environment; }
        }

        public static bool IsProd
        {
            get { return _OxEnvironmentInfos.IsProd; }
        }
        public static string MapMachineName
        {
            get { return _OxEnvironmentInfos.MachineName; }
        }
        public static int ServerID
        {
            get { return _OxEnvironmentInfos.MachineId; }
        }
        #endregion
    }
}
