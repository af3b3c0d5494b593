/*
 * Proxy hooks: Initialisation takes ITCProxyQueryArgs, Finalisation only the sender.
 */
namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
    public interface IITCProxyQueryClasse
    {
        void Finalisation(object sender);
        void Initialisation(object sender, ITCProxyQueryArgs args);
    }
}
