/*
 * Environment fact reporting the OS version string followed by the platform in parentheses; the
 * result is cached after the first read.
 */
using System;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ComposantModel;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Guid("870B525A-BEE2-45A3-9DFC-EA7D71963FCB")]
    [Serializable]
    [ITCDisplayName("OsVersion")]
    public sealed class ITCOSVersion : ITCAbstractEnvironmentInfos
    {
        #region 'n Properties

        private String _Version;

        #endregion

        #region IITCEnvironmentInfos Membres

        public override String Message
        {
            get
            {
                // For example, VersionString "Microsoft Windows NT 6.1.7601 Service Pack 1" with
                // platform Win32NT gives "Microsoft Windows NT 6.1.7601 Service Pack 1(Win32NT)".
                try
                {
                    if (this._Version == null)
                    {
                        this._Version = Environment.OSVersion.VersionString + "(" + Environment.OSVersion.Platform.ToString() + ")";
                    }
                }
                catch (Exception e)
                {
                    // On failure the exception message is cached in place of the version, so later
                    // reads return it without retrying.
                    _Version = e.Message;
                }
                return this._Version;
            }
        }

        #endregion

    }
}
