/*
 * Defines the kinds of connector action and the states of connector events. It also defines the
 * inner-action contracts, the argument types passed with events and their handler delegates.
 * IEventsConnector exposes two events together with the connector that raises them.
 */
using System;
using IxdeNia.Sys.Interfaces;

namespace OxConnectorEntity
{
    public enum ConnectorActionEnum
    {
        /// <summary>
        /// Numbering starts at 1, so the values run from Guide = 1 to ExportQuotation = 11 and zero
        /// has no name.
        /// </summary>
        Guide = 1,
        Configure,
        ImportProduct,
        ImportUser,
        ExportOrder,
        OngoingTask,
        RestartTask,
        StopTask,
        Extra,
        UpdateOrderProgressState,
        ExportQuotation,
    }
    public enum EventConnectorState
    {
        /// <summary>
        /// Begin = 1, Progress = 2 and End = 3; zero is not a named state.
        /// </summary>
        Begin = 1,
        Progress,
        End,
    }
    public interface IOxInnerActionConnector : IITCTag,IDisposable, IITCSyncClasse
    {
        string Name { get; }
        string Caption { get; }
    }
    public interface IOxCallBackInnerAction : IITCTag, IDisposable, IITCSyncClasse
    {
        string Caption { get; }
    }
    public interface IOxEventConnectorArgs : IDisposable
    {
        EventConnectorState State { get; }
        ISchemaEntity SchemaEntity { get; }
        IValnetiaConnector Connector { get; }
    }
    /// <summary>
    /// Extends the event arguments with the action being run.
    /// </summary>
    public interface IOxActionConnectorArgs : IOxEventConnectorArgs, IDisposable
    {
        IOxActionConnector Action { get; }
    }
    public interface IOxInnerActionConnectorArgs : IOxEventConnectorArgs, IDisposable
    {
        IOxInnerActionConnector Action { get; }
    }
    public delegate void OxActionConnectorArgsHandler(object sender, IOxActionConnectorArgs args);
    public delegate void OxInnerActionConnectorArgsHandler(object sender, IOxInnerActionConnectorArgs args);
    public interface IEventsConnector : IDisposable
    {
        event OxActionConnectorArgsHandler ActionConnector;
        /// <summary>
        /// Both events use OxActionConnectorArgsHandler, so handlers of either one receive
        /// IOxActionConnectorArgs.
        /// </summary>
        event OxActionConnectorArgsHandler InnerActionConnector;
        IValnetiaConnector Connector { get; }
    }
}
