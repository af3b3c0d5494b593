/*
 * Tax rule contract serialized under the TaxRule XML root: a name, a short priority, and read-only
 * arrays of user tax class, product tax class and tax rate ids. None of the arrays has a setter,
 * so each one grows through its matching Add method.
 */
using System.Xml.Serialization;

using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	[XmlRoot("TaxRule")]
	public interface ITaxRuleEntity : IValnetiaEntity, System.IDisposable
	{
		string Name { get; set; }
		ITaxClassOxIdEntity[] UserTaxClasses { get; }
		ITaxClassOxIdEntity[] ProductTaxClasses { get; }
		ITaxRateOxIdEntity[] TaxRates { get; }
		short Priority { get; set; }
			
		void AddTaxRateOxId(ITaxRateOxIdEntity taxRateId);
		void AddProductTaxClassOxId(ITaxClassOxIdEntity taxClassOxIdEntity);
		void AddUserTaxClassOxId(ITaxClassOxIdEntity taxClassOxIdEntity);
	}
}
