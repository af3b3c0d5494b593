/*
 * Property option flags: None is zero and IsRequired is 0x01.
 */
using System;

namespace Ox.Sys.OxServices
{
    [Serializable,Flags]
    public enum ServicePropertyOptions
    {
        IsRequired = 0x01,
        None = 0x00
    }
}
