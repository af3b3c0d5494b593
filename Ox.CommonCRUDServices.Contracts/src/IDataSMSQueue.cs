/*
 * Describes one queued SMS: sender, service, receivers, message, type, priority, send date and
 * country, on IInfosData.
 */
#region Namespace Directives
using System;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxServices.Data;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    public interface IDataSMSQueue : IInfosData
	{
        #region Members

        Nullable<byte> Priority { get; set; }
		String Sender { get; set; }
		String ServiceName { get; set; }
		/// <summary>
		/// Receivers is one string and ReceiverCount is stored separately, and nothing in the
		/// contract keeps the two in step.
		/// </summary>
		String Receivers { get; set; }
		/// <summary>
		/// A nullable short, so the count can go no higher than 32,767.
		/// </summary>
		Nullable<short> ReceiverCount { get; set; }
		String Message { get; set; }
		Nullable<byte> SMSType { get; set; }
		Nullable<DateTime> DateToSend { get; set; }
		Nullable<int> CountryID { get; set; }
		#endregion Members
	}
}
