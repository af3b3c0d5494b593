/*
 * Exception thrown by ITCTimeTransactionTrace when Start is called on a running trace or Stop on
 * one that is not running; its constructors pass the message, inner exception or serialization
 * data straight to ITCException.
 */
namespace IxdeNia.Sys.ITCDiagnostics {

using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

using IxdeNia.Sys;
using IxdeNia.Sys.Ressources;

[Serializable]
public class ITCTimeTransactionTraceException : ITCException {

#region Constructors

public ITCTimeTransactionTraceException() : base() { }

public ITCTimeTransactionTraceException(string message) : base(message) { }

public ITCTimeTransactionTraceException(string message, Exception inner) : base(message, inner) { }

protected ITCTimeTransactionTraceException(SerializationInfo info, StreamingContext context) : base(info, context) { }

#endregion // Constructors
}

// class ITCTimeTransactionTraceException

} // namespace
