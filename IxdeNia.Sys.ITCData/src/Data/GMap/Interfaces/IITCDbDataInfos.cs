/*
 * Database shape of a mapped value: DbType, SQL field name, CLR type, underlying type and an
 * IgnoreDBNull flag.
 */
namespace IxdeNia.Sys.ITCData.Data.GMap.Interfaces
{
    using System;
    using System.Data;

    public interface IITCDbDataInfos : IDisposable
    {
        DbType DataType { get; }

        bool IgnoreDBNull { get; }

        string SqlFieldName { get; }

        Type TypeofData { get; }

        Type UnderlyingType { get; }
    }
}
