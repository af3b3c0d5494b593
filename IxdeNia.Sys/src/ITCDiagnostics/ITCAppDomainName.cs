/*
 * Environment fact whose message is the friendly name of the current AppDomain.
 */
using System;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Guid("AAD61250-5B80-49AF-92E7-D0468F6E7919")]
    [Serializable]
    [ITCDisplayName("Current AppDomain")]
    public sealed class ITCAppDomainName : ITCAbstractEnvironmentInfos
    {
        #region 'n Properties

        #endregion

        #region IITCEnvironmentInfos Membres

        /// <summary>
        /// Read on every access rather than cached, so the value follows the domain the caller is
        /// running in.
        /// </summary>
        public override String Message
        {
            get
            {
                return AppDomain.CurrentDomain.FriendlyName;
            }
        }
        #endregion
    }
}
