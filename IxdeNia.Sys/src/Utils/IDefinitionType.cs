/*
 * Describes a .NET type for data mapping: its DbType and whether it has one, its ITCTypeDotNet
 * code, TypeCode, default value, nullability and name.
 */
using System;
using System.Data;
using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
    public interface IDefinitionType
    {
        DbType DBType { get; }
        bool IsDBType { get; }
        bool IsDbTypeGere { get; }
        bool IsSimpleType { get; }
        Type Type { get; }
        ITCTypeDotNet TypeDotNet { get; }
        object ValeurDefaut { get; }
        bool IsNullable { get; }
        string DotNetName { get; }
        TypeCode Code { get; }
    }
}
