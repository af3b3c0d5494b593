/*
 * Disposable query handler called with a sender and ITCHandlerQueryArgs.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    using IxdeNia.Sys.ITCData.Data.Query.Classes;
    using System;

    public interface IITCHandlerQuery : IDisposable
    {
        void Handler(object sender, ITCHandlerQueryArgs args);
    }
}
