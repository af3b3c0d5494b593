/*
 * Tax rate with an int Code, a name, a nullable Value, and the country's ISO code and name.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxRateEntity : IEntity 
	{
		int Code { get; set; }
		string Name { get; set; }
		double? Value { get; set; }
		string CountryISOCode { get; set; }
		string CountryName { get; set; }
	}
}
