using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("ProductUserId")]
    public interface IProductUserIdEntity : IValnetiaEntity
    {
        IUserIdEntity UserId { get; set; }
    }
}
