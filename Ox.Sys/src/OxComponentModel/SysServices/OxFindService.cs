using System;

namespace Ox.Sys.OxComponentModel.SysServices
{
    /// <summary>
    /// Bit values that can be combined even without the Flags attribute; each member uses its own
    /// bit.
    /// </summary>
    [Serializable]
    public enum OxFindService : byte
    {
        Owner = 0x01,
        Root = 0x02,
        Current = 0x04,
        /// <summary>
        /// Other names for Current used by the application domain.
        /// </summary>
        Crud = Current,
        Context = Current,
    }
}
