using System;
using Ox.CommonCRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts.Types;

namespace Ox.WinCRUDServices
{
	/// <summary>
	/// The members of the user contract that the Users table has no column for. They are not
	/// mapped, so they carry values between services and are never read from or written to the
	/// local database.
	/// </summary>
	public partial class DataUser
	{
		public byte? BillingCivility { get; set; }
		public int? BillingCountryID { get; set; }
		public int? BillingStateID { get; set; }
		public int CategoryId { get; set; }
		public int CategoryId1 { get; set; }
		public int CategoryId2 { get; set; }
		public int CategoryId3 { get; set; }
		public Nullable<DateTime> CreationDate { get; set; }
		public string CustomerCode { get; set; }
		public int? FidelityPointsCurrent { get; set; }
		public Nullable<int> HearAboutCategoryID { get; set; }
		public int LangId { get; set; }
		public DateTime LastUpdateDate { get; set; }
		public byte? ShippingCivility { get; set; }
		public int? ShippingCountryID { get; set; }
		public int? ShippingStateID { get; set; }
		public byte? SubscribeToSMSCampaign { get; set; }
		public UserFlags UserFlags { get; set; }
	}
}
