/*
 * Pairs an entity with an IUserIdEntity. Both user-price-per-packaging entities derive from it to
 * get their UserId.
 */
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("ProductUserId")]
    public interface IProductUserIdEntity : IValnetiaEntity, System.IDisposable
    {
        IUserIdEntity UserId { get; set; }
    }
}
