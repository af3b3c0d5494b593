/*
 * Database error details: the exception and the database exception, a numeric error code and a
 * byte error class.
 */
namespace IxdeNia.Sys.ITCData.GenericDrivers.Interfaces
{
    using System;

    public interface IITCDbErrorInfos : IDisposable
    {
        byte DbClassError { get; }

        int DbErrorCode { get; }

        Exception Error { get; }

        Exception DbError { get; }
    }
}
