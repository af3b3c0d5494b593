/*
 * Error manager tied to an ErrorType: tests whether an exception is a database error, finds the
 * database exception, and extracts its code, class or full IITCDbErrorInfos.
 */
namespace IxdeNia.Sys.ITCData.GenericDrivers.Interfaces
{
    using System;

    public interface IITCDbErrorManager : IDisposable
    {
        byte GetDbClassError(Exception error);
        IxdeNia.Sys.ITCData.GenericDrivers.Interfaces.IITCDbErrorInfos GetDbErrorInfos(Exception error);
        int GetDbErrorCode(Exception error);
        bool IsDBError(Exception error);

        Type ErrorType { get; }

        Exception FindDbError(Exception error);
    }
}
