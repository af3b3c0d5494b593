/*
 * Checks an address entity field by field and records every problem in a shared ResultService. The
 * constructor builds an ordered list of per-field handlers and hands it to the base class through
 * ValidateHandlers. Each handler receives the same address and result; when a rule is broken it
 * appends a localized message and sets the status to Failed. Street, City, ZipCode and
 * CountryISOCode must be non-blank, while Floor, Building, OtherInfo and State are only
 * length-checked. The length checks are static and keep no state, so they can be called without an
 * instance.
 */
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;

namespace Ox.CommonApplicationServices.ValidatorClasses
{
	class AddressBOValidator : AbstractServiceValidatorBase<IAddressBO>
	{
		/// <summary>
		/// The max size for an address line (50)
		/// </summary>
		private const int cst_AddressLine = 50;

		/// <summary>
		/// The max size for a state (30)
		/// </summary>
		private const int cst_State = 30;

		/// <summary>
		/// The max size for a country code (2)
		/// </summary>
		private const int cst_CountryISOCode = 2;

		/// <summary>
		/// The max size for a zip code (20)
		/// </summary>
		private const int cst_ZipCode = 20;

		/// <summary>
		/// Built once in the constructor and returned unchanged by ValidateHandlers. The order of
		/// the Add calls there is the order of this list.
		/// </summary>
		EntityValidateHandlers<IAddressBO> handlers;
		/// <summary>
		/// Holds a resource key for the entity name, not the name itself. It is resolved through
		/// SREntityName each time a mandatory-field message is built.
		/// </summary>
		private string srName;

		private string SREntityName
		{
			// Looked up on every access without an explicit culture, so the text follows the
			// resource manager's current UI culture at the moment the message is formatted.
			get { return Ox.CommonApplicationServices.Resources.SR.ResourceManager.GetString(srName); }
		}

		#region Base override members

		protected override EntityValidateHandlers<IAddressBO> ValidateHandlers
		{
			get { return handlers; }
		}

		#endregion

		#region Internal Members

		/// <summary>
		/// Null or empty lines pass. Otherwise the length must not exceed 50, so 50 characters
		/// pass, while 51 add LineAddressTooLong (formatted with the value and the limit) and mark
		/// the result Failed. The status is only ever set to Failed here and never reset, so an
		/// earlier failure stays in place.
		/// </summary>
		internal static void ValidAddressLine(string addressline, ResultService result)
		{
			if (!STRUtils.IsNullOrEmpty(addressline) && addressline.Length > cst_AddressLine)
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.LineAddressTooLong, addressline, cst_AddressLine));
				result.StatusCode = StatusCode.Failed;
			}
		}

		/// <summary>
		/// Same rule with a limit of 30: a 31-character state fails, and a null or empty one
		/// passes.
		/// </summary>
		internal static void ValidState(string state, ResultService result)
		{
			if (!STRUtils.IsNullOrEmpty(state) && state.Length > cst_State)
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.StateTooLong, state, cst_State));
				result.StatusCode = StatusCode.Failed;
			}
		}

		/// <summary>
		/// The limit is 20, and only the upper bound is checked. Presence is enforced separately by
		/// ValidateBillingZipCode.
		/// </summary>
		internal static void ValidZipCode(string zipCode, ResultService result)
		{
			if (!STRUtils.IsNullOrEmpty(zipCode) && zipCode.Length > cst_ZipCode)
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.ZipCodeTooLong, zipCode, cst_ZipCode));
				result.StatusCode = StatusCode.Failed;
			}
		}

		/// <summary>
		/// The limit is 2 with no lower bound, so "FR" and "F" pass and "FRA" fails. The content of
		/// the code is not examined.
		/// </summary>
		internal static void ValidCountryISOCode(string countryISOCode, ResultService result)
		{
			if (!STRUtils.IsNullOrEmpty(countryISOCode) && countryISOCode.Length > cst_CountryISOCode)
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.CountryISOCodeTooLong, countryISOCode, cst_CountryISOCode));
				result.StatusCode = StatusCode.Failed;
			}
		}

		#endregion

		/// <summary>
		/// Floor is optional, so only the length rule applies. A null address is skipped here
		/// because ValidateAddressBOInstance reports it.
		/// </summary>
		private void ValidateBillingAddressFloor(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			ValidAddressLine(addressBO.Floor, result);
		}

		private void ValidateBillingAddressBuilding(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			ValidAddressLine(addressBO.Building, result);
		}

		private void ValidateBillingAddressStreet(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			// Street is mandatory. A blank or whitespace-only value gets the mandatory message and
			// returns before the length check, so Street never produces two messages.
			if (STRUtils.IsNullOrEmptyOrWhiteSpace(addressBO.Street))
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactAddressStreetMandatory, SREntityName));
				result.StatusCode = StatusCode.Failed;
				return;
			}

			ValidAddressLine(addressBO.Street, result);
		}

		private void ValidateBillingAddressOtherInfo(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			ValidAddressLine(addressBO.OtherInfo, result);
		}

		private void ValidateBillingCity(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			// City follows the Street pattern: it is required first, then limited to the
			// 50-character address line length.
			if (STRUtils.IsNullOrEmptyOrWhiteSpace(addressBO.City))
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactAddressCityMandatory, SREntityName));
				result.StatusCode = StatusCode.Failed;
				return;
			}

			ValidAddressLine(addressBO.City, result);
		}

		private void ValidateBillingState(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			ValidState(addressBO.State, result);
		}

		private void ValidateBillingZipCode(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			// ZipCode is required and uses its own 20-character limit rather than the address line
			// limit.
			if (STRUtils.IsNullOrEmptyOrWhiteSpace(addressBO.ZipCode))
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactAddressZipCodeMandatory, SREntityName));
				result.StatusCode = StatusCode.Failed;
				return;
			}

			ValidZipCode(addressBO.ZipCode, result);
		}

		private void ValidateBillingCountryISOCode(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
				return;

			// CountryISOCode is required, so a whitespace-only code fails here even though it
			// would pass the two-character length check.
			if (STRUtils.IsNullOrEmptyOrWhiteSpace(addressBO.CountryISOCode))
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactAddressCountryISOCodeMandatory, SREntityName));
				result.StatusCode = StatusCode.Failed;
				return;
			}

			ValidCountryISOCode(addressBO.CountryISOCode, result);
		}

		/// <summary>
		/// This is the only handler that reports a null address. Every field handler returns
		/// silently on null, so a missing address yields exactly one message.
		/// </summary>
		private void ValidateAddressBOInstance(IAddressBO addressBO, ResultService result)
		{
			if (addressBO == null)
			{
				result.AppendLine(STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.OrderContactAddressMandatory, SREntityName));
				result.StatusCode = StatusCode.Failed;
			}
		}

		/// <summary>
		/// srName is stored only for message text. The instance check is registered first, followed
		/// by the field handlers in a fixed sequence.
		/// </summary>
		public AddressBOValidator(string srName)
		{
			this.srName = srName;
			handlers = new EntityValidateHandlers<IAddressBO>();
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateAddressBOInstance));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingAddressFloor));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingAddressBuilding));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingAddressStreet));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingAddressOtherInfo));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingCity));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingState));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingZipCode));
			handlers.Add(new ValidateHandler<IAddressBO, ResultService>(ValidateBillingCountryISOCode));
		}
	}
}
