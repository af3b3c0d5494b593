/*
 * Holds a manager driver and a command type, both set once in the constructor and exposed through
 * read-only properties.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.Query.Interfaces
{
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
