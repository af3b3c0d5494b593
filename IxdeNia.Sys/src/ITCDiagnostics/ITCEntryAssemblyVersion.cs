/*
 * Environment fact reporting the assembly version of the entry assembly, read through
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
    [Guid("47E253D4-CA14-429C-A8CF-CF71FC8CD36D")]
    [ITCDisplayName("Entry AssemblyVersion")]
    public sealed class ITCEntryAssemblyVersion : ITCAbstractEnvironmentInfos
    {
        #region 'n Properties

        private String _Version;

        #endregion

        #region IITCEnvironmentInfos Membres

        public override String Message
        {
            get
            {
                // Computed on the first read and cached; null marks "not computed yet", so later
                // reads return the stored string directly.
                if (this._Version == null)
                {
                    this._Version = StandardAttributeUtils.GetAssemblyVersion(AssemblyUtils.GetEntryAssembly()).ToString();
                }

                return this._Version;
            }
        }

        #endregion
    }
}
