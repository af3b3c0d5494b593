/*
 * Flags for which target-site details to show. Every declaring-type and signature option includes
 * bit 0x1, so HasFlag on 0x1 matches all four.
 */
using System;

namespace IxdeNia.Sys.Utils
{
    [Serializable, Flags]
    public enum InfosTargetSite
    {
        NameDeclaringType   = 0x00000001 | 0x00000002,
        FullNameDeclaringType = NameDeclaringType | 0x00000004,
        TargetSignature     = 0x00000001 | 0x00000008,
        TargetSignatureFullNameType = 0x00000001 | 0x00000008 | 0x00000010,
        ReturnDescription   = 0x00000020,
        ReturnDescriptionFullNameType = 0x00000020 | 0x00000040
    }
}
