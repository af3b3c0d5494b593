/*
 * Delegates that render an exception or a number as text through a template and format provider.
 * Also defines flags for read/write member access, where All is 3 (CanRead | CanWrite), and a
 * choice of type comparison.
 */
using System;

namespace IxdeNia.Sys.Utils
{
    public delegate string GetMemberExceptionHandler(IFormatProvider provider, string template, Exception exception, ExceptionMemberToString MemberToString);
    public delegate string GetNumberExceptionHandler(IFormatProvider provider, string template, Int32 value);

    [Serializable, Flags]
    public enum MemberInfosAccess
    {
        None = 0,
        CanRead = 1,
        CanWrite = 2,
        All = 3
    }

    public enum CompareTypeBy
    {
        Instance = 0,
        Name = 1,
        FullName = 2,
        AssemblyQualifiedName = 3
    }
}
