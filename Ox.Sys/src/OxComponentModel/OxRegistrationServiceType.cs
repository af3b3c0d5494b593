/*
 * Internal service registration kinds; RemoteService, being zero, is the default.
 */
using System;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    enum OxRegistrationServiceType
    {
        RemoteService = 0,
        LocalService = 0x00000001,
        AllServiceType = 0x00000002
    }
}
