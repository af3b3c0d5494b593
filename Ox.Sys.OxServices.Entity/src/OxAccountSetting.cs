/*
 * Carries an account's currency symbol, name and ISO code, filled by a CurrencyInfoHelper lookup
 * on a currency code taken from an identity, from another setting or passed directly.
 */
using System;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxSystem;

using System.Xml.Serialization;

namespace Ox.Sys.OxServices.Entity
{

    [XmlRoot("AccountSetting")]
	[Serializable()]
	public sealed class OxAccountSetting : OxObject,IAccountSetting
	{
		private string currencySymbol;
		private string currencyName;
		private int currencyCode;
		
		/// <summary>
		/// Leaves all three fields at their defaults.
		/// </summary>
		internal OxAccountSetting():base()
		{
		}
		internal OxAccountSetting(IWSIdentity identity)
			:this(identity.CurrencyCode)
		{ }
		
		internal OxAccountSetting(IAccountSetting accountSetting)
			:this(accountSetting.CurrencyCode)
		{ }
		
		/// <summary>
		/// Stores info.IsoCode rather than isoCode, so the kept code is whatever the lookup
		/// returns.
		/// </summary>
		internal OxAccountSetting(int isoCode)
		{
			OxCurrencyInfo info = CurrencyInfoHelper.GetCurrencyInfo( isoCode);
			currencySymbol = info.Symbol;
			currencyName = info.Name;
			currencyCode = info.IsoCode;
		}
		
		public string CurrencySymbol { get {return currencySymbol; } set {currencySymbol = value; } }
		public string CurrencyName { get {return currencyName; } set {currencyName = value; } }
		public int CurrencyCode { get {return currencyCode; } set {currencyCode = value; } }
	}
}
