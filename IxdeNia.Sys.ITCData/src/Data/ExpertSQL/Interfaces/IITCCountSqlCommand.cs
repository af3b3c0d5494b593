/*
 * Count command built on a predicate command, adding only a table alias.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces
{
    using System;

    public interface IITCCountSqlCommand : IITCPredicateSQLCommande, IITCSQLCommande, IDisposable
    {
        string AliasTable { get; }
    }
}
