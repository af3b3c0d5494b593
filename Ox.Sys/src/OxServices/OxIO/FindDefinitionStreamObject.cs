/*
 * Chooses whether a stream's definition is given as media type or extension.
 */
using System;
using System.Runtime.InteropServices;

namespace Ox.Sys.OxServices.OxIO
{
    [Serializable, ComVisible(true)]
    public enum FindDefinitionStreamObject
    {
        MediaType = 100,
        Extension = 200
    }
}
