/*
 * Usage snapshot for a data plug installation: machine serial, database folder, version and last
 * use date, with record counts for users, products, images, orders and similar data, plus its
 * connectors.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
     /// Interface to manage DataPlugInfos
    /// </summary>
    public interface IDataPlugInfosEntity : IEntity
    {
        string MachineSerialNumber { get; set; }

        string DataBaseFolder { get; set; }
        
        string Version { get; set; }
        
        DateTime LastDateOfUse { get; set; }
        
        int Users { get; set; }
        
        int Products{ get; set; }

        int Images { get; set; }

        int DiscountRules { get; set; }

        int ProductPackaging { get; set; }

        int Orders { get; set; }

        int Quotations { get; set; }

        int ShippingAddresses { get; set; }

        int OrderProressStates { get; set; }

        /// <summary>
        /// Read-only here, so connectors are not replaced through this interface.
        /// </summary>
        IConnectorInfosEntity[] ConnectorList { get; }

        bool CopyCurrentInfosToOld { get; set; }

        int QuickConnectMode { get; set; }
    }
}
