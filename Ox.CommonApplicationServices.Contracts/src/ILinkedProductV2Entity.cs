/*
 * Disposable product link like ILinkedProductEntity but with a double quantity, allowing
 * fractional amounts.
 */
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    public partial interface ILinkedProductV2Entity : ILinkedProductBaseEntity, System.IDisposable
    {
        double Quantity { get; set; }

    }
}
