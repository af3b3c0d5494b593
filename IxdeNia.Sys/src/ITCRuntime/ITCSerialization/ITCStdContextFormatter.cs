using System.Runtime.Serialization;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.ITCRuntime.ITCSerialization
{
  /// <summary>
  /// Context de sérialisation standard.
  /// </summary>
  public sealed class ITCStdContextFormatter : ITCObject, IITCContextFormatter
  {
    /// <summary>
    /// This context leaves the formatter untouched, so formatter defaults apply.
    /// </summary>
    public ITCStdContextFormatter()
    {
    }

    /// <summary>
    /// This method does nothing, so the formatter's own surrogate selector and context are kept.
    /// </summary>
    public void SetContextFormatter(IFormatter formatter)
    {
    }

  } // ITCStdContextFormatter
} // namespace IxdeNia.Sys.ITCRuntime.ITCSerialization
