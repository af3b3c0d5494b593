/*
 * Tax engine settings: a non-nullable engine mode, defaults for a user's country, state, zip code
 * and tax class, a separate DefaultEUUserTaxClass, and the holding site's country code.
 */
using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface ITaxEngineModeEntity : IEntity, System.IDisposable
	{
		TaxEngineMode EngineMode { get; set; }
		string DefaultUserCountryISOCode { get; set; }
		string DefaultUserState { get; set; }
		string DefaultUserZipCode { get; set; }
		string CountryISOCodeHoldingSite { get; set; }
		ITaxClassEntity DefaultUserTaxClass { get; set;}
		ITaxClassEntity DefaultEUUserTaxClass { get; set; }
		
	}
}
