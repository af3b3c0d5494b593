namespace IxdeNia.Sys.ITCData.Data
{
    using System;

    /// <summary>
    /// Error handler of a query (contract that configured handler types are checked against).
    /// </summary>
    public interface IITCQueryErrorHandler : _IITCQueryErrorHandler, IDisposable
    {
    }
}
