/*
 * Holds a read-only array of tax rules, with no setter for the list.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxRuleListEntity : IEntity
	{
		ITaxRuleEntity[] TaxRuleList { get; }
	}
}
