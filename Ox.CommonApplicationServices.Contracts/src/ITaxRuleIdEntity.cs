/*
 * Tax rule identifier that holds only a name and is serialized under the TaxRuleId XML root.
 */
using System.Xml.Serialization;

using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("TaxRuleId")]
	public interface ITaxRuleIdEntity : IValnetiaEntity
	{
		string Name { get; set; }
	}
}
