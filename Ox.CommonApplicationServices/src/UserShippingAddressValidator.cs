/*
 * Validates a user shipping address entity field by field, mostly with maximum lengths and a few
 * mandatory checks, then runs the shared ValnetiaId check. init builds one static list of handlers
 * that the base class gets through ValidateHandlers. Each field handler writes into the same
 * ResultService: it appends a message and sets StatusCode to Failed, and none of them sets it
 * back. GetInformation rewrites every message so that it names the address by its label and email.
 * As a result, a reader can tell which address failed when several are reported together.
 */
using System.Text;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    internal sealed class UserShippingAddressValidator
        : AbstractServiceValidatorBase<IUserShippingAddressEntity>
    {
        /// <summary>
        /// Longest accepted address label; the other field limits are written inline in their
        /// handlers.
        /// </summary>
        private const int cst_AddressLabelLength = 64;

        /// <summary>
        /// Created once when the type is initialized and shared by all validator instances.
        /// </summary>
        private static EntityValidateHandlers<IUserShippingAddressEntity> handlers = init();

        private static EntityValidateHandlers<IUserShippingAddressEntity> init()
        {
            EntityValidateHandlers<IUserShippingAddressEntity> retunedEntityValidateHandler =
                new EntityValidateHandlers<IUserShippingAddressEntity>();

            // Handlers are added in this order, and each checks one field or a group of related
            // fields.
            retunedEntityValidateHandler.Add(ValidateAddressLabel);
            retunedEntityValidateHandler.Add(ValidateFirstName);
            retunedEntityValidateHandler.Add(ValidateLastName);
            retunedEntityValidateHandler.Add(ValidateEmail);
            retunedEntityValidateHandler.Add(ValidateCompany);
            retunedEntityValidateHandler.Add(ValidateAddress);
            retunedEntityValidateHandler.Add(ValidateAddressL1);
            retunedEntityValidateHandler.Add(ValidateAddressL2);
            retunedEntityValidateHandler.Add(ValidateAddressL3);
            retunedEntityValidateHandler.Add(ValidateAddressL4);
            retunedEntityValidateHandler.Add(ValidateCity);
            retunedEntityValidateHandler.Add(ValidateState);
            retunedEntityValidateHandler.Add(ValidateZipCode);
            retunedEntityValidateHandler.Add(ValidatePhone);
            retunedEntityValidateHandler.Add(ValidateCountryISOCode);
            retunedEntityValidateHandler.Add(ValidateTitle);
            // The ValnetiaId check comes from a shared validator and runs after all the field
            // checks.
            retunedEntityValidateHandler.Add(ValnetiaEntityValidator.ValidateValnetiaId<IUserShippingAddressEntity>);

            return retunedEntityValidateHandler;
        }

        /// <summary>
        /// Validates the address label.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateAddressLabel(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // This is only a null-or-empty test, so a whitespace-only label counts as present and
            // is not reported as missing.
            if (STRUtils.IsNullOrEmpty(UserAddress.AddressLabel))
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.AddressLabelMandatory)));
                result.StatusCode = StatusCode.Failed;
            }
            // A label of 65 characters fails here; 64 passes.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.AddressLabel) && UserAddress.AddressLabel.Length > cst_AddressLabelLength)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.AddressLabelTooLong, UserAddress.AddressLabel, cst_AddressLabelLength)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the country's ISOCode.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateCountryISOCode(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // The code is mandatory. The check below allows at most two characters, so "FR" passes
            // and "FRA" fails.
            if (STRUtils.IsNullOrEmpty(UserAddress.CountryISOCode))
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.CountryISOCodeMandatory)));
                result.StatusCode = StatusCode.Failed;
            }
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.CountryISOCode) && UserAddress.CountryISOCode.Length > 2)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingCountryISOCodeTooLong, UserAddress.CountryISOCode, 2)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the FirstName.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateFirstName(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // First name is optional; only its length is limited, to 30 characters.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.FirstName) && UserAddress.FirstName.Length > 30)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingFirstNameTooLong, UserAddress.FirstName, 30)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the last name.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateLastName(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // Last name is optional and may have up to 50 characters.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.LastName) && UserAddress.LastName.Length > 50)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingLastNameTooLong, UserAddress.LastName, 50)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the email.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateEmail(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // A blank email is an error only when OxId is 0 or null. This is the only handler that
            // returns early, which skips the length and format messages for that entity.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.Email) && (UserAddress.OxId == 0 || UserAddress.OxId == null))
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserEmailIsEmpty)));
                result.StatusCode = StatusCode.Failed;
                return;
            }

            // Runs whatever OxId holds, so an email over 255 characters is reported even for
            // entities with an OxId.
            if (UserAddress.Email != null && UserAddress.Email.Length > 255)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserEmailTooLong, UserAddress.Email, 255)));
                result.StatusCode = StatusCode.Failed;
            }

            // The format check also applies only when OxId is 0 or null. A 300-character email on
            // such an entity can therefore get both this message and the too-long one.
            if ((UserAddress.OxId == 0 || UserAddress.OxId == null) && !RegexUtils.IsValidEMailAddress(UserAddress.Email, 255))
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.InvalidEmail, UserAddress.Email)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the company.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateCompany(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // Company is optional and may have up to 50 characters.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.Company) && UserAddress.Company.Length > 50)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingCompanyTooLong, UserAddress.Company, 50)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the address.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateAddress(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // At least one of Address, AddressL1 or AddressStreet must hold visible text. For
            // example, an empty Address with AddressL1 "Main St" passes.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.Address) &&
                STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.AddressL1) &&
                STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.AddressStreet))
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.AddressMandatory)));
                result.StatusCode = StatusCode.Failed;
            }

            // Only Address is measured here; AddressL1 has its own handler, and AddressStreet gets
            // no length check in this class.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.Address) && UserAddress.Address.Length > 255)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingAddressTooLong, UserAddress.Address, 255)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the address L1.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateAddressL1(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // AddressL1, AddressL2 and AddressL3 each allow 50 characters, while AddressL4 allows
            // 255.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.AddressL1) && UserAddress.AddressL1.Length > 50)
            {
                result.AppendLine(GetInformation(
                    UserAddress,
                    STRUtils.Format(Resources.SR.UserShippingAddressL1TooLong, UserAddress.AddressL1, 50)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the address L2.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateAddressL2(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.AddressL2) && UserAddress.AddressL2.Length > 50)
            {
                result.AppendLine(GetInformation(
                    UserAddress,
                    STRUtils.Format(Resources.SR.UserShippingAddressL2TooLong, UserAddress.AddressL2, 50)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the address L3.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateAddressL3(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.AddressL3) && UserAddress.AddressL3.Length > 50)
            {
                result.AppendLine(GetInformation(
                    UserAddress,
                    STRUtils.Format(Resources.SR.UserShippingAddressL3TooLong, UserAddress.AddressL3, 50)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the address L4.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateAddressL4(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.AddressL4) && UserAddress.AddressL4.Length > 255)
            {
                result.AppendLine(GetInformation(
                    UserAddress,
                    STRUtils.Format(Resources.SR.UserShippingAddressL4TooLong, UserAddress.AddressL4, 255)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the city.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateCity(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // A null, empty or whitespace city is reported as missing.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.City))
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.CityMandatory)));
                result.StatusCode = StatusCode.Failed;
            }
            // This length test counts whitespace too, so a city of 60 spaces gets both the missing
            // and the too-long message.
            if (UserAddress.City != null && UserAddress.City.Length > 50)
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingCityTooLong, UserAddress.City, 50)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the state.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateState(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // State is optional and may have up to 30 characters.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.State) && UserAddress.State.Length > 30)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingStateTooLong, UserAddress.State, 30)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the zip code.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateZipCode(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // Zip code is mandatory and may have up to 20 characters; a blank value gets only the
            // missing message.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.ZipCode))
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.ZipCodeMandatory)));
                result.StatusCode = StatusCode.Failed;
            }
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.ZipCode) && UserAddress.ZipCode.Length > 20)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingZipCodeTooLong, UserAddress.ZipCode, 20)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the phone.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidatePhone(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // Phone is optional and may have up to 30 characters.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.Phone) && UserAddress.Phone.Length > 30)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserShippingPhoneTooLong, UserAddress.Phone, 30)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Validates the title.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="result">The result.</param>
        private static void ValidateTitle(IUserShippingAddressEntity UserAddress, ResultService result)
        {
            // Title is optional; only its length, capped at 30, is tested.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(UserAddress.Title) && UserAddress.Title.Length > 30)
            {
                result.AppendLine(GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserTitleTooLong, UserAddress.Title, 30)));
                result.StatusCode = StatusCode.Failed;
            }
            if (UserAddress.Title != null && UserAddress.Title.Length > 30)
            {
                result.AppendLine(
                GetInformation(UserAddress, STRUtils.Format(Resources.SR.UserTitleTooLong, UserAddress.Title, 30)));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Gets the information.
        /// </summary>
        /// <param name="UserAddress">The user address.</param>
        /// <param name="Message">The message.</param>
        private static string GetInformation(IUserShippingAddressEntity UserAddress, string Message)
        {
            // Drops the message's last character and keeps the rest as the start of the text.
            // Message must be at least one character long, because Substring with length -1 throws
            // ArgumentOutOfRangeException.
            StringBuilder builder = new StringBuilder(Message.Substring(0, Message.Length - 1));

            // Adds the resource text that introduces the address identification.
            builder.AppendFormat(Resources.SR.InShippingAddress);

            // The label is quoted. When both label and email are empty, nothing is added between
            // that text and the final period.
            if (!string.IsNullOrEmpty(UserAddress.AddressLabel))
            {
                builder.AppendFormat("\"{0}\"", UserAddress.AddressLabel);
            }
            if (!string.IsNullOrEmpty(UserAddress.Email))
            {
                // The email is passed as an argument to the RelatedToMail resource text.
                builder.AppendFormat(Resources.SR.RelatedToMail, UserAddress.Email);
            }

            // Restores a closing period in place of the character cut off above.
            builder.Append(".");

            return builder.ToString();
        }

        /// <summary>
        /// The base class reads the static handler list through this override.
        /// </summary>
        protected override EntityValidateHandlers<IUserShippingAddressEntity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}
