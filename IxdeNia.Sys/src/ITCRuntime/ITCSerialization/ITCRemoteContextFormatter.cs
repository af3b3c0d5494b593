/*
 * Prepares a formatter for exchanges between remote domains. It installs a remoting surrogate
 * selector and a streaming context that carries the states given at construction.
 */
using System.Runtime.Serialization;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.RegisterClasse.Classes;

namespace IxdeNia.Sys.ITCRuntime.ITCSerialization
{
  /// <summary>
  /// Context de sérialisation uniquement dédié aux échanges entre domaine distants.
  /// </summary>
  [NoRegisterType]
  public sealed class ITCRemoteContextFormatter : ITCObject, IITCContextFormatter
  {
    /// <summary>
    /// Stored unchanged and applied on every SetContextFormatter call.
    /// </summary>
    private System.Runtime.Serialization.StreamingContextStates contextStates;

    public ITCRemoteContextFormatter(System.Runtime.Serialization.StreamingContextStates contextStates)
    {
      this.contextStates = contextStates;
    }

    public void SetContextFormatter(IFormatter formatter)
    {
      // Any surrogate selector already set on the formatter is replaced, not chained.
      formatter.SurrogateSelector = new System.Runtime.Remoting.Messaging.RemotingSurrogateSelector();
      formatter.Context = new StreamingContext(this.contextStates);
    }

  } // ITCRemoteContextFormatter
} // namespace IxdeNia.Sys.ITCRuntime.ITCSerialization
