/*
 * A product attribute with a byte text type, its text value and two named extra attributes.
 */
namespace Ox.WinCRUDServices
{
	public interface IDataProductAttributes : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		byte AttributeTextType { get; set; }
		string AttributeTextValue { get; set; }
		/// <summary>
		/// Both costs are strings, so any number parsing rests with the reader.
		/// </summary>
		string MultipleAttribute1Cost { get; set; }
		string MultipleAttribute1Name { get; set; }
		string MultipleAttribute2Cost { get; set; }
		string MultipleAttribute2Name { get; set; }
	}
}
