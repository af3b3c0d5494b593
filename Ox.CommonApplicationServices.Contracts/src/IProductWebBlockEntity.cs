/*
 * Carries two description strings and names its XML root element ProductWebBlock;
 * ProductWebBlockUpdate takes it.
 */
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("ProductWebBlock")]

    public interface IProductWebBlockEntity : IValnetiaEntity, System.IDisposable
    {
        string DescriptionWebBlock { get; set; }
        string LongDescriptionWebBlock { get; set; }
    }
}
