/*
 * Internal loader stages, numbered zero to three in their order.
 */
using System;

namespace Ox.Sys.OxComponentModel
{
    [Serializable]
    enum OxLoaderStep
    {
        Initialization = 0x0000000,
        Run = 0x0000001,
        Stop = 0x0000002,
        Finalization = 0x0000003,
    }
}
