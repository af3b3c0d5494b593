/*
 * Describes one product attribute: a name, a SKU, an optional SKU mode and type, and five optional
 * price slots. The interface carries an XmlRoot attribute named ProductAttribute and extends
 * IDisposable, so every implementation must provide Dispose.
 */
using System;
using System.Xml.Serialization;

namespace Ox.CommonCRUDServices.Contracts
{
    [XmlRoot("ProductAttribute")]
    public interface IDataProductAttribute : IDisposable
    {
        string Name { get; set; }
        string SKU { get; set; }
        int? SKUMode { get; set; }
        int? Type { get; set; }
        double? Price1 { get; set; }
        double? Price2 { get; set; }
        double? Price3 { get; set; }
        double? Price4 { get; set; }
        double? Price5 { get; set; }
    }
}
