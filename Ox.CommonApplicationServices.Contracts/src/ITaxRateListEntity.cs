/*
 * Holds a read-only tax rate array plus a single settable VAT country ISO code.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxRateListEntity : IEntity
	{
		string VATCountryISOCode { get; set; }
		ITaxRateEntity[] TaxRateList { get; }
	}
}
