/*
 * Environment fact reporting, as text, the CLR version obtained from EnvironnementUtils.
 */
using System;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Guid("15AA23FC-B249-4860-8529-4B8071FBBF43")]
    [Serializable]
    [ITCDisplayName("CLRVersion")]
    public sealed class ITCCLRVersion : ITCAbstractEnvironmentInfos
    {
        #region 'n Properties

        private String _Version;

        #endregion

        #region IITCEnvironmentInfos Membres

        public override String Message
        {
            get
            {
                // Null means "not computed yet"; the string is built on the first read and reused
                // by every later read on this instance.
                if (this._Version == null)
                {
                    this._Version = EnvironnementUtils.CLRVersion().ToString();
                }

                return this._Version;
            }
        }

        #endregion
    }
}
