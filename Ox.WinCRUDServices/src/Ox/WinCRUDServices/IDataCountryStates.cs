namespace Ox.WinCRUDServices
{
	/// <summary>
	/// One state per row, keyed to its country by ISO code.
	/// </summary>
	public interface IDataCountryStates
	{
		int Id { get; set; }
		string StateCode { get; set; }
		string StateName { get; set; }
		string CountryISOCode { get; set; }
	}
}
