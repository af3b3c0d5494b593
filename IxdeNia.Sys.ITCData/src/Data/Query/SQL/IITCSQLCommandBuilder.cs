/*
 * Command builder combining the command manager and command contracts, with AppliedSqlFormat and
 * SetValue overloads for named parameters: plain, typed by DbType, or generic.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.SQL
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.Utils;
    using System;
    using System.Data;

    public interface IITCSQLCommandBuilder : IITCSQLCommandManager, IDisposable, IITCSQLCommande
    {
        void AppliedSqlFormat();
        void SetValue(string paramName, object value);
        void SetValue(string paramName, DbType dbType, object value);
        void SetValue<T>(string paramName, T value);
    }
}
