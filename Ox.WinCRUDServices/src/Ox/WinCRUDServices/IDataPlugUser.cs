/*
 * A customer record that extends the common user and user-header contracts with four-line billing
 * and shipping addresses, plus per-part floor, building, street and other-info fields for each. It
 * also carries an account number, external id, reward points, family, state names and a source.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Contracts;

namespace Ox.WinCRUDServices
{
	public interface IDataPlugUser : Ox.CommonCRUDServices.Contracts.IDataUser, Ox.CRUDServices.Contracts.IInfosData, Ox.CRUDServices.Contracts.IValnetiaData, Ox.Sys.OxServices.Data.IData, System.IDisposable, Ox.CRUDServices.Contracts.IAgregatIdentity, Ox.CommonCRUDServices.Contracts.IDataUserHeader
	{
		/// <summary>
		/// Billing L1 to L4 and the parts below are mirrored one for one by the Shipping fields
		/// that follow.
		/// </summary>
		string BillingAddressL1 { get; set; }
		string BillingAddressL2 { get; set; }
		string BillingAddressL3 { get; set; }
		string BillingAddressL4 { get; set; }
		string BillingAddressFloor { get; set; }
		string BillingAddressBuilding { get; set; }
		string BillingAddressStreet { get; set; }
		string BillingAddressOtherInfo { get; set; }
		string ShippingAddressL1 { get; set; }
		string ShippingAddressL2 { get; set; }
		string ShippingAddressL3 { get; set; }
		string ShippingAddressL4 { get; set; }
		string ShippingAddressFloor { get; set; }
		string ShippingAddressBuilding { get; set; }
		string ShippingAddressStreet { get; set; }
		string ShippingAddressOtherInfo { get; set; }
		bool CustomerAccount { get; set; }
		string ExternalID { get; set; }
		string AccountNumber { get; set; }
		/// <summary>
		/// RewardPoints, SubscribeToSMSMarketing and TemporaryEmail are nullable, so null means no
		/// value rather than 0 or false.
		/// </summary>
		int? RewardPoints { get; set; }
		bool? SubscribeToSMSMarketing { get; set; }
		string CustomerFamily { get; set; }
		string BillingStateName { get; set; }
		string ShippingStateName { get; set; }
		bool? TemporaryEmail { get; set; }
		string Source { get; set; }
	}
}
