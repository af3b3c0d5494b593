/*
 * SQL command whose condition is an IITCCritere, read and replaced through Predicate.
 */
namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using System;

    public interface IITCPredicateSQLCommande : IITCSQLCommande, IDisposable
    {
        IITCCritere Predicate { get; set; }
    }
}
