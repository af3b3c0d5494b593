/*
 * Fallback environment description, used when no configured one is found. It reports a machine id
 * of int.MinValue, the machine name from AllUsersUtils, not production, an Unknown environment and
 * a Release compilation mode. Every debug and tracing flag follows TracingMode, which is false.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.OxDiagnostics;

namespace Ox.Sys.OxServices.Helpers
{
    sealed class DefaultEnvironmentInfos : IOxEnvironmentInfos
    {
        #region IOxEnvironmentInfos

        public int MachineId
        {
            get { return int.MinValue; }
        }

        public string MachineName
        {
            get { return AllUsersUtils.MachineName(); }
        }

        public bool IsProd
        {
            get { return false; }
        }

        public string EnvironmentName
        {
            // Built from the Environment value, so it is always the text of
            // OxEnvironmentServer.Unknown.
            get { return this.Environment.ToString(); }
        }

        public OxEnvironmentServer Environment
        {
            get { return OxEnvironmentServer.Unknown; }
        }

        public string CompilationMode
        {
            get { return "Release"; }
        }

        /// <summary>
        /// OxDebugMode, DebugMode and OxTracingMode all return TracingMode, so changing TracingMode
        /// changes all four.
        /// </summary>
        public bool OxDebugMode
        {
            get { return this.TracingMode; }
        }

        public bool DebugMode
        {
            get { return this.TracingMode; }
        }

        public bool OxTracingMode
        {
            get { return this.TracingMode; }
        }

        public bool TracingMode
        {
            get { return false; }
        }

        #endregion
    }
}
