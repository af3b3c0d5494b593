/*
 * The two installation modes, stored in a single byte.
 */
using System;

namespace Ox.Sys.OxServices.Data
{
    [Serializable]
    public enum OxInstallationMode : byte
    {
        MonoUser = 0x00,
        AllUser = 0x01
    }
}
