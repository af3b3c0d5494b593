/*
 * Holds the sender, manager driver, class map, SQL command and data object of one database
 * operation as settable properties; GetSettingDBErrorHandler reads SqlCommand from such a context.
 */
namespace IxdeNia.Sys.ITCData.Data
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.Utils;
    using System.Runtime.CompilerServices;

    internal sealed class _ITCDBContext : ITCObject, IITCDBContext
    {
        public object Sender { get; set; }

        public IITCManagerDriver ManagerDriver { get; set; }

        public IITCMapClasse Map { get; set; }

        public IITCSQLCommande SqlCommand { get; set; }

        public object DataObject { get; set; }
    }
}
