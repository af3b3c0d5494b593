/*
 * Wraps a read-only array of progress state history entries as one entity.
 */
using Ox.Sys.OxServices.Entity;
using System;

namespace Ox.CommonApplicationServices.Contracts
{
    public interface IOrderProgressStateLogsEntity : IEntity, System.IDisposable
    {
        IOrderProgressStateHistoryEntity[] OrderProgressStateHistoryList { get; }
    }
}
