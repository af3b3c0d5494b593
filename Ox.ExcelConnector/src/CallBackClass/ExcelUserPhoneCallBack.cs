using System;
using System.Collections.Generic;
using OxConnectorEntity.CallBack;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices;
using Ox.WinApplicationServices.WinEntity;
using Ox.InternalConstants.Enum;

namespace Ox.ExcelConnector.CallBackClass
{
	/// <summary>
	/// Actions on users.
	/// </summary>
	[OxConnectorEntity.CallBack.CallBackIdAttribute(1)]
	[Serializable]
	class ExcelUserPhoneCallBack : AbstractMapEntityCallBack
	{
		/// <summary>
		/// Adjust the actions in order to handle phone errors.
		/// </summary>
		public enum EnumUserPhoneErrorImportLevel
		{
			/// <summary>
			/// No error level.
			/// </summary>
			None,
			/// <summary>
			/// Handle errors for the billing phones.
			/// </summary>
			ErrorBilling,
			/// <summary>
			/// Handle errors for the shipping phones.
			/// </summary>
			ErrorShipping,
			/// <summary>
			/// Handle errors for the billing and shipping phones.
			/// </summary>
			ErrorBillingAndShipping
		}

		/// <summary>
		/// Only the billing, shipping or both values trigger checks. None checks nothing and always
		/// returns OK.
		/// </summary>
		private EnumUserPhoneErrorImportLevel _UserPhoneErrorImportLevel;
		/// <summary>
		/// Gets or sets the error level for phone importation for the Excel <see cref="ExcelUserPhoneCallBack" />.
		/// </summary>
		/// <value>The error level for phone importation for the Excel <see cref="ExcelUserPhoneCallBack" />.</value>
		public EnumUserPhoneErrorImportLevel UserPhoneErrorImportLevel
		{
			get { return _UserPhoneErrorImportLevel; }
			set { _UserPhoneErrorImportLevel = value; }
		}

		/// <summary>
		/// This list is cleared at the start of each callback, so it only ever holds the errors for
		/// the current entity.
		/// </summary>
		private List<string> _ErrorList = new List<string>();
		#region Constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="ExcelUserPhoneCallBack" /> class with customized <see cref="EnumUserPhoneErrorImportLevel" />.
		/// </summary>
		/// <param name="pEnumUserPhoneErrorImportLevel">Customized <see cref="EnumUserPhoneErrorImportLevel" />.</param>
		internal ExcelUserPhoneCallBack(EnumUserPhoneErrorImportLevel pEnumUserPhoneErrorImportLevel)
		{
			_UserPhoneErrorImportLevel = pEnumUserPhoneErrorImportLevel;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ExcelUserPhoneCallBack" /> class.
		/// </summary>
		internal ExcelUserPhoneCallBack()
			: base()
		{ }
		#endregion

		/// <summary>
		/// Raises the <see cref="DoOnCallBack" />.
		/// </summary>
		/// <param name="sender">The object that has raised the event.</param>
		/// <param name="args">The <see cref="IMapEntityCallBackArgs" /> instance containing the event data.</param>
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
		{
			// The same instance is reused per entity. Clearing first stops warnings from a
			// previous row leaking into this one.
			_ErrorList.Clear();
			if (UserPhoneErrorImportLevel == EnumUserPhoneErrorImportLevel.ErrorBillingAndShipping)
			{
				CheckBillingPhones(args);
				CheckShippingPhones(args);
			}
			else if (UserPhoneErrorImportLevel == EnumUserPhoneErrorImportLevel.ErrorBilling)
				CheckBillingPhones(args);
			else if (UserPhoneErrorImportLevel == EnumUserPhoneErrorImportLevel.ErrorShipping)
				CheckShippingPhones(args);
			if (_ErrorList.Count > 0)
				return ResultServiceHelper.FormatNewWarning(string.Format(string.Join(", ", _ErrorList.ToArray()), new object[] { }));
			return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Checks the billing phones.
		/// </summary>
		/// <param name="args">The <see cref="IMapEntityCallBackArgs" /> instance containing the event data.</param>
		private void CheckBillingPhones(IMapEntityCallBackArgs args)
		{
			// The callback assumes the entity is a DataPlugUserEntity. Any other type gives null
			// here and a NullReferenceException below.
			DataPlugUserEntity user = args.CurrentEntity as DataPlugUserEntity;
			IDataResult<string[]> countryData = null;
			if (!string.IsNullOrEmpty(user.BillingCellPhone))
			{
				// An international-format number supplies its own country in Data[1]. Otherwise
				// the billing country code, upper-cased, is used as the region.
				countryData = PhoneNumbersHelper.IsValidInternationalFormat(user.BillingCellPhone);
				if (!countryData.IsOk)
				{
					IDataResult<string[]> result = PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.MOBILE, user.BillingCellPhone, user.BillingCountryISOCode == null ? null : user.BillingCountryISOCode.ToUpper(), false);
					if (result.IsOk)
						user.BillingCellPhone = result.Data[0].ToString();
					else
					{
						// Invalid numbers are blanked after logging, so the import continues with
						// an empty field and a warning instead of failing.
						_ErrorList.Add(string.Format(result.ErrorDetails + " {0}", user.BillingCellPhone));
						user.BillingCellPhone = string.Empty;
					}
				}
				else
				{
					// Unlike the landline and fax, a valid international cell phone is still
					// checked as a cell-phone type using the detected country.
					IDataResult<string[]> result = PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.MOBILE, user.BillingCellPhone, countryData.Data[1].ToString(), false);
					if (result.IsOk)
						user.BillingCellPhone = result.Data[0].ToString();
					else
					{
						_ErrorList.Add(string.Format(result.ErrorDetails + " {0}", user.BillingCellPhone));
						user.BillingCellPhone = string.Empty;
					}
				}
			}
			if (!string.IsNullOrEmpty(user.BillingPhone))
			{
				countryData = PhoneNumbersHelper.IsValidInternationalFormat(user.BillingPhone);
				if (!countryData.IsOk)
				{
					IDataResult<string[]> result = PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.FIXED_LINE, user.BillingPhone, user.BillingCountryISOCode == null ? null : user.BillingCountryISOCode.ToUpper(), false);
					if (result.IsOk)
						user.BillingPhone = result.Data[0].ToString();
					else
					{
						_ErrorList.Add(string.Format(result.ErrorDetails + " {0}", user.BillingPhone));
						user.BillingPhone = string.Empty;
					}
				}
				else
					user.BillingPhone = countryData.Data[0].ToString();
			}
			if (!string.IsNullOrEmpty(user.BillingFax))
			{
				// Fax numbers are checked with the Phone type, since no fax type is used.
				countryData = PhoneNumbersHelper.IsValidInternationalFormat(user.BillingFax);
				if (!countryData.IsOk)
				{
					IDataResult<string[]> result = PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.FIXED_LINE, user.BillingFax, user.BillingCountryISOCode == null ? null : user.BillingCountryISOCode.ToUpper(), false);
					if (result.IsOk)
						user.BillingFax = result.Data[0].ToString();
					else
					{
						_ErrorList.Add(string.Format(result.ErrorDetails + " {0}", user.BillingFax));
						user.BillingFax = string.Empty;
					}
				}
				else
					user.BillingFax = countryData.Data[0].ToString();
			}
		}

		/// <summary>
		/// Checks the shipping phones.
		/// </summary>
		/// <param name="args">The <see cref="IMapEntityCallBackArgs" /> instance containing the event data.</param>
		private void CheckShippingPhones(IMapEntityCallBackArgs args)
		{
			DataPlugUserEntity user = args.CurrentEntity as DataPlugUserEntity;
			IDataResult<string[]> countryData = null;
			if (!string.IsNullOrEmpty(user.ShippingPhone))
			{
				countryData = PhoneNumbersHelper.IsValidInternationalFormat(user.ShippingPhone);
				if (!countryData.IsOk)
				{
					// Only ShippingPhone is checked. Shipping has no cell or fax handling here.
					var result = PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.FIXED_LINE, user.ShippingPhone, user.ShippingCountryISOCode == null ? null : user.ShippingCountryISOCode.ToUpper(), false);
					if (result.IsOk)
						user.ShippingPhone = result.Data[0].ToString();
					else
					{
						_ErrorList.Add(string.Format(result.ErrorDetails + " {0}", user.ShippingPhone));
						user.ShippingPhone = string.Empty;
					}
				}
				else
					user.ShippingPhone = countryData.Data[0].ToString();
			}
		}

		/// <summary>
		/// Gets a value indicating whether this <see cref="ExcelUserPhoneCallBack" /> is serializable.
		/// </summary>
		/// <value><c>true</c> if serializable; otherwise, <c>false</c>.</value>
		public override bool IsSerializable { get { return true; } }
	}
}
