using IxdeNia.Sys.ITCReflection;

namespace OxConnectorEntity
{
    /// <summary>
    /// Connector action identified by the GUID of the method that runs it.
    /// </summary>
    public interface IOxActionConnector : IOxInnerActionConnector, IITCGuidInstanceInfo<IOxActionConnector>
    {
    }
}
