/*
 * Bit flags for users; Default equals None, zero, meaning no flag is set.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Types
{
    [Flags]
    public enum UserFlags
    {
        None = 0,
        Default = None,
        CustomerAccount = 1
    }
}
