/*
 * Enums for reflecting over members and turning exceptions into text. GetMemberEnum picks member
 * kinds by bit. ExceptionMemberToString picks which exception parts to print. ExceptionFindMember
 * names a single part by sequential number.
 */
using System;
using System.Collections.Generic;

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Bits 1, 2 and 4, so Methode | Field is 5 and asks for methods and fields.
    /// </summary>
    [Serializable, Flags]
    public enum GetMemberEnum
    {
        None        = 0,
        Methode     = 1 << 0,
        Propriete   = 1 << 1,
        Field       = 1 << 2
    }


    [Serializable, Flags]
    public enum ExceptionMemberToString
    {
        /// <summary>
        /// Wider members include the bit of the narrower one. So HasFlag(ExceptionTypeName) also
        /// succeeds for ExceptionTypeFullName (0x3).
        /// </summary>
        ExceptionTypeName   = 0x00 | 0x00000001,
        ExceptionTypeFullName = ExceptionTypeName | 0x00000002,
        ExceptionAssemblyName = 0x00 | 0x00000004,
        ExceptionAssemblyFullName = ExceptionAssemblyName | 0x00000008,
        Message = 0x00 | 0x00000010,
        Stack   = 0x00 | 0x00000020,
        HelperLink = 0x00 | 0x00000040,
        Source = 0x00 | 0x00000080,
        TargetSiteName          = 0x00 | 0x00000100,
        /// <summary>
        /// Every TargetSite variant contains TargetSiteName's 0x100: TypeName is 0x300,
        /// TypeFullName 0x700 and Signature 0x900.
        /// </summary>
        TargetSiteNameTypeName  = 0x00 | 0x00000300 | 0x00000100,
        TargetSiteNameTypeFullName  = 0x00 | 0x00000700 | 0x00000100,
        TargetSiteNameSignature = 0x00 | 0x00000900 | 0x00000100,
        TargetSiteNameSignatureFullNameType = 0x00 | 0x00001900 | 0x00000100,
        IncludeNumException = 0x00 | 0x00001000
    }

    /// <summary>
    /// Not flags: each value selects one part, 0 to 12, in the same order as
    /// ExceptionMemberToString without IncludeNumException.
    /// </summary>
    [Serializable]
    public enum ExceptionFindMember
    {
        TypeName = 0x00,
        TypeFullName = 0x01,
        AssemblyName = 0x02,
        AssemblyFullName = 0x03,
        Message = 0x04,
        Stack = 0x05,
        HelperLink = 0x06,
        Source = 0x07,
        TargetSiteName = 0x08,
        TargetSiteNameTypeName = 0x09,
        TargetSiteNameTypeFullName = 0x0A,
        TargetSiteNameSignature = 0x0B,
        TargetSiteNameSignatureFullNameType = 0x0C
    }


}
