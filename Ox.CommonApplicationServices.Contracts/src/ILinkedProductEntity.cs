/*
 * Disposable product link that adds an integer quantity to the shared link fields.
 */
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxSecurity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    public partial interface ILinkedProductEntity : ILinkedProductBaseEntity, System.IDisposable
    {
        int Quantity { get; set; }

    }
}
