/*
 * Identifying part of a shipping type: its name plus a language ISO code.
 */
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices.Contracts
{
	public interface IShippingTypeIdEntity : IValnetiaEntity
	{
		string Name { get; set; }
		string LanguageISOCode { get; set; }
	}
}
