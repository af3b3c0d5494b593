/*
 * Factory contract that creates new tax rate entities and tax rate list entities.
 */
namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxRateFactory
	{
		ITaxRateListEntity NewTaxRateListEntity();
		ITaxRateEntity NewTaxRateEntity();
	}
}
