/*
 * Environment fact reporting the significant file version of the entry assembly, as returned by
 * StandardAttributeUtils.
 */
using System;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Serializable]
    [Guid("7F526DEA-9680-4FE3-B946-25887042914A")]
    [ITCDisplayName("Entry AssemblyFileVersion")]
    public sealed class ITCEntryAssemblyFileVersion : ITCAbstractEnvironmentInfos
    {
        #region 'n Properties

        private String _Version;

        #endregion

        #region IITCEnvironmentInfos Membres

        public override String Message
        {
            get
            {
                // Computed on the first read and cached in _Version; null means not yet computed,
                // so later reads skip the attribute lookup.
                if (this._Version == null)
                {
                    this._Version = StandardAttributeUtils.GetStringSignificantFileVersion(AssemblyUtils.GetEntryAssembly()).ToString();
                }

                return this._Version;
            }
        }

        #endregion

    }
}
