/*
 * DLL kinds as combinable bit flags; Default joins Kernel (0x2) and RemoteContract (0x8), giving
 * 0xA.
 */
using System;

namespace Ox.Sys.OxComponentModel
{
    [Flags]
    [Serializable]
    // ReSharper disable InconsistentNaming
    public enum OxDependentDllType
    // ReSharper restore InconsistentNaming
    {
        Kernel = 0x2,
        RemoteContract = 0x8,
        Driver = 0x20,
        Contract = 0x10,
        Default = Kernel | RemoteContract,
    }
}
