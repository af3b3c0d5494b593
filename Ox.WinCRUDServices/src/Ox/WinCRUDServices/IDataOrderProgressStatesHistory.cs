/*
 * One entry in an order's progress-state history: the state id and code, its date, document number
 * and rule order, flags for publishing, email, SMS, order update and lock, an attached file name
 * and the id of its log row.
 */
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataOrderProgressStatesHistory : Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable
	{
		string ProgressStateCode { get; set; }
		int ProgressStateID { get; set; }
		bool Publish { get; set; }
		System.DateTime Date { get; set; }
		/// <summary>
		/// Five fixed replacement slots; name n pairs with value n, and a sixth pair needs new
		/// properties here and in every implementation.
		/// </summary>
		string ReplaceFieldName1 { get; set; }
		string ReplaceFieldName2 { get; set; }
		string ReplaceFieldName3 { get; set; }
		string ReplaceFieldName4 { get; set; }
		string ReplaceFieldName5 { get; set; }
		string ReplaceFieldValue1 { get; set; }
		string ReplaceFieldValue2 { get; set; }
		string ReplaceFieldValue3 { get; set; }
		string ReplaceFieldValue4 { get; set; }
		string ReplaceFieldValue5 { get; set; }
		string DocumentNumber { get; set; }
		int RulesOrder { get; set; }
		bool SendEmail { get; set; }
		bool UpdateOrder { get; set; }
		/// <summary>
		/// The only nullable flag in this record, so null must be handled apart from false.
		/// </summary>
		bool? LockOrder { get; set; }
		string AttachedFileName { get; set; }
		int OrderProgressStatesLogID { get; set; }
		bool SendSMS { get; set; }
	}
}
