/*
 * Contract for a named product characteristic holding value and value-code arrays; it is
 * disposable and serialized under the XML root Characteristic.
 */
using Ox.Sys.OxServices.Entity;
using Ox.InternalConstants.Enum;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("Characteristic")]
    public interface ICharacteristicEntity : IEntity, System.IDisposable
    {
        string Name { get; set; }

        bool? SupportAllLanguages { get; set; }

        string SysName { get; set; }

        string[] Values { get; set; }

        string[] ValueCodes { get; set; }
    }
}
