using Ox.Sys.OxServices.Data;

namespace Ox.SageConnector.CallBackClass
{
  /// <summary>
  /// Interface CallBack class for hook's operations
  /// </summary>
  public interface ISageCallBack
  {
    /// <summary>
    /// Write-only: the connector hands its connection to the hook before calling it.
    /// </summary>
    IOxdbProviderConnection Connection { set; }
  }
}
