using IxdeNia.Sys.ElroRa.Data.ExpertSQL;
using IxdeNia.Sys.ElroRa.ManagerDrivers;
using IxdeNia.Sys.ElroRa.Utils.Classes;

namespace IxdeNia.Sys.ElroRa.Data.Query.Interfaces
{
    /// <summary>
    /// Immutable pair of driver and command type, both set once by the constructor.
    /// </summary>
    public class ITCProxyQueryArgs : ITCObject
    {
        private readonly ITCManagerDriver context;
        private readonly ITCTypeRequete commande;

        public  ITCManagerDriver Context {get { return (context);}}
        public ITCTypeRequete Commande { get { return (commande); } }

        public ITCProxyQueryArgs(ITCManagerDriver Context, ITCTypeRequete InvokeCommande)
        {
            this.context = Context;
            this.commande = InvokeCommande;
        }
    }
}
