/*
 * Checks a user record field by field against length limits, numeric ranges, date windows and
 * format rules. A static list of handler methods is built once in init and handed to the base
 * validator through the ValidateHandlers override. Each handler receives the user and a shared
 * ResultService. A failing check appends a message line, usually prefixed by UserIdentity, and
 * marks the result Failed or sets IsError, so messages from many fields collect in one result. Two
 * handlers also change the user: an invalid customer code is cleared with a Partial status, and an
 * out-of-range price index is reset to -1 with no message.
 */
using System;
using System.Text.RegularExpressions;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.Enum;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;
using Ox.Sys.OxServices.Helpers;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Holds no per-instance state. Every check is a static method and every limit is a constant,
    /// so all instances share the same rules and the same handler list.
    /// </summary>
    internal sealed class UserValidator : AbstractServiceValidatorBase<IUserEntity>
    {
        /// <summary>
        /// Finds each bracketed segment and captures its text without the brackets. For "[a][b][c]"
        /// it yields three matches whose group 1 values are "a", "b" and "c". A segment must hold
        /// at least one character and cannot contain ']'.
        /// </summary>
        static Regex _Regex = new Regex(@"\[([^]]+)\]");
        static Regex _RegexHTTP = new Regex(@"^(http|https)://.*$");
        /// <summary>
        /// A customer code must be 1 to 50 characters, each from the bracketed class or a hyphen. A
        /// code that fails this pattern is cleared rather than making the whole user fail.
        /// </summary>
        static Regex _RegexCustomerCode = new Regex(@"^[A-z0-9\-]{1,50}$");

        /// <summary>
        /// Inclusive birth date window, compared by date only in ValidateBirthDate. Both bounds are
        /// also printed in the error message through ToShortDateString, so the printed format
        /// follows the current culture.
        /// </summary>
        static DateTime _MinDate = new DateTime(1901, 1, 1);
        static DateTime _MaxDate = new DateTime(2100, 12, 31);

        /// <summary>
        /// Character limits for the text fields. A string whose length equals its limit passes and
        /// one character more fails: a 30-character first name is accepted, a 31-character one is
        /// reported. The public constants can be read by other types in this assembly.
        /// </summary>
        public const int cst_UserFirstNameLength = 30;
        private const int cst_UserLastNameLength = 50;
        public const int cst_UserEmailLength = 255;
        private const int cst_UserPasswordLength = 20;
        private const int cst_UserCompanyLength = 50;
        private const int cst_UserVATNumberLength = 16;
        private const int cst_UserDiscountGridCode = 6;

        /// <summary>
        /// Billing limits: each separate address line or part allows 50 characters, the single
        /// BillingAddress field allows 255, phone-type fields allow 30, and the country code allows
        /// 2.
        /// </summary>
        private const int cst_UserBillingAddressL1 = 50;
        private const int cst_UserBillingAddressL2 = 50;
        private const int cst_UserBillingAddressL3 = 50;
        private const int cst_UserBillingAddressL4 = 50;
        private const int cst_UserBillingAddressStreetL1 = 50;
        private const int cst_UserBillingAddressOtherInfoL2 = 50;
        private const int cst_UserBillingAddressBuilding = 50;
        private const int cst_UserBillingAddressFloor = 50;
        private const int cst_UserBillingAddress = 255;
        private const int cst_UserBillingCity = 50;
        private const int cst_UserBillingState = 30;
        private const int cst_UserBillingZipCode = 20;
        private const int cst_UserBillingPhone = 30;
        private const int cst_UserBillingCellPhone = 30;
        private const int cst_UserBillingFax = 30;
        private const int cst_UserBillingCountryISOCode = 2;

        /// <summary>
        /// Shipping limits mirror the billing ones: 50 per address part, 255 for the combined
        /// ShippingAddress, 20 for the zip code and 2 for the country code.
        /// </summary>
        public const int cst_UserShippingFirstName = 30;
        public const int cst_UserShippingLastName = 50;
        public const int cst_UserShippingCompany = 50;
        public const int cst_UserShippingPhone = 30;
        public const int cst_UserShippingAddressL1 = 50;
        public const int cst_UserShippingAddressL2 = 50;
        public const int cst_UserShippingAddressL3 = 50;
        public const int cst_UserShippingAddressL4 = 50;
        public const int cst_UserShippingAddressStreetL1 = 50;
        public const int cst_UserShippingAddressOtherInfoL2 = 50;
        public const int cst_UserShippingAddress = 255;
        public const int cst_UserShippingAddressBuilding = 50;
        public const int cst_UserShippingAddressFloor = 50;
        public const int cst_UserShippingCity = 50;
        public const int cst_UserShippingState = 30;
        public const int cst_UserShippingZipCode = 20;
        public const int cst_UserShippingCountryISOCode = 2;

        /// <summary>
        /// Besides limiting the sales rep code, this value is passed as the index of CustomField10
        /// in ValidateNewCustomFields. Changing it therefore also changes the index shown in that
        /// field's messages.
        /// </summary>
        private const int cst_UserSalesRepCode = 10;
        private const int cst_UserFiscalCode = 30;
        public const int cst_UserTitle = 30;

        /// <summary>
        /// Limits for the remaining fields. Comments may reach 4096 characters, and the internal
        /// custom text block may reach 2000.
        /// </summary>
        private const int cst_CategoryNameLength = 100;
        /// <summary>
        /// Reward points must lie between -99999999 and 999999999, both inclusive. For example,
        /// -100000000 is rejected and 999999999 is accepted.
        /// </summary>
        private const int cst_RewardPointsMax = 999999999;
        private const int cst_RewardPointsMin = -99999999;
        private const int cst_Comments = 4096;
        /// <summary>
        /// Upper length for each of CustomFieldText1 to CustomFieldText4.
        /// </summary>
        private const int cst_CustomFieldText = 100;
        private const int cst_CustomFieldBlock = 2000;
        private const int cst_CustomerFamily = 100;
        private const int cst_UserLegalForm = 40;
        private const int cst_UserNAFCode = 20;
        /// <summary>
        /// Upper length for each whole bracketed CustomField1 to CustomField10 string. It is
        /// checked before the string is split into segments.
        /// </summary>
        private const int cst_CustomField = 255;
        private const int cst_Source = 100;
        private const int cst_CustomerCode = 50;

        /// <summary>
        /// Built once, when the type is first used, and shared by every instance. ValidateHandlers
        /// returns this same object rather than a new list.
        /// </summary>
        static EntityValidateHandlers<IUserEntity> handlers = init();

        /// <summary>
        /// Registers every check in the listed order. If the handlers run in that order, a later
        /// one can overwrite the StatusCode an earlier one wrote. For example, ValidateCustomerCode
        /// near the end can set Partial after an earlier field set Failed, so adding or moving
        /// entries can change the final status.
        /// </summary>
        private static EntityValidateHandlers<IUserEntity> init()
        {
            EntityValidateHandlers<IUserEntity> lst = new EntityValidateHandlers<IUserEntity>();
            lst.Add(ValidateFirstName);
            lst.Add(ValidateLastName);
            lst.Add(ValidateEmail);
            lst.Add(ValidatePassword);
            lst.Add(ValidateCompany);
            lst.Add(ValidateVATNumber);
            lst.Add(ValidateDiscountGridCode);
            lst.Add(ValidateBillingAddress);
            lst.Add(ValidateBillingAddressL1);
            lst.Add(ValidateBillingAddressL2);
            lst.Add(ValidateBillingAddressL3);
            lst.Add(ValidateBillingAddressL4);
            lst.Add(ValidateBillingAddressStreetL1);
            lst.Add(ValidateBillingAddressOtherInfoL2);
            lst.Add(ValidateBillingAddressBuilding);
            lst.Add(ValidateBillingAddressFloor);
            lst.Add(ValidateBillingCity);
            lst.Add(ValidateBillingState);
            lst.Add(ValidateBillingZipCode);
            lst.Add(ValidateBillingPhone);
            lst.Add(ValidateBillingCellPhone);
            lst.Add(ValidateBillingFax);
            lst.Add(ValidateBillingCountryISOCode);
            lst.Add(ValidateShippingFirstName);
            lst.Add(ValidateShippingLastName);
            lst.Add(ValidateShippingCompany);
            lst.Add(ValidateShippingPhone);
            lst.Add(ValidateShippingAddress);
            lst.Add(ValidateShippingAddressL1);
            lst.Add(ValidateShippingAddressL2);
            lst.Add(ValidateShippingAddressL3);
            lst.Add(ValidateShippingAddressL4);
            lst.Add(ValidateShippingAddressStreetL1);
            lst.Add(ValidateShippingAddressOtherInfoL2);
            lst.Add(ValidateShippingAddressBuilding);
            lst.Add(ValidateShippingAddressFloor);
            lst.Add(ValidateShippingCity);
            lst.Add(ValidateShippingState);
            lst.Add(ValidateShippingZipCode);
            lst.Add(ValidateShippingCountryISOCode);
            lst.Add(ValidatePriceIndex);
            lst.Add(ValidateSalesRepCode);
            lst.Add(ValidateDiscount);
            lst.Add(ValidateLanguage);
            lst.Add(ValidateFiscalCode);
            lst.Add(ValidateTitle);
            lst.Add(ValidateBirthDate);
            lst.Add(ValidateCategoriesName);
            lst.Add(ValidateRewardPoints);
            lst.Add(ValidateComments);
            lst.Add(ValidateCustomFields);
            lst.Add(ValidateCustomerFamily);
            lst.Add(ValidateUserTypology);
            lst.Add(ValidateLegalForm);
            lst.Add(ValidateNAFCode);
            lst.Add(ValidateNewCustomFields);
            lst.Add(ValidateSource);
            lst.Add(ValidateCustomerCode);
            // The last entry is a check defined on ValnetiaEntityValidator rather than in this
            // class. It is registered in the same list, so it receives the same user and result.
            lst.Add(ValnetiaEntityValidator.ValidateValnetiaId);
            return lst;
        }

        #region Identitier formatter
        /// <summary>
        /// Builds the prefix for most messages. It uses the e-mail when that is not null, empty or
        /// whitespace, and the OxId otherwise. A trailing space and newline are added, so the field
        /// message that follows starts on its own line.
        /// </summary>
        private static String UserIdentity(IUserEntity user)
        {
            return (!STRUtils.IsNullOrEmptyOrWhiteSpace(user.Email))
                ? STRUtils.Format(SR.UserEmail, user.Email) + " \n"
                : STRUtils.Format(SR.UserID, user.OxId) + " \n"
                ;
        }
        #endregion

        #region Custom Text
        /// <summary>
        /// Checks one of the four plain custom text fields. Null or empty passes, and only the
        /// length is checked. The index is used only in the message, to tell the user which field
        /// failed.
        /// </summary>
        private static void ValidateCustomFieldText(IUserEntity user, byte index, string customField, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(customField) && customField.Length > cst_CustomFieldText)
            {
                result.AppendLine(UserIdentity(user)
                    + STRUtils.Format(SR.CustomFieldTextTooLong, index, customField, cst_CustomFieldText));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Custom Field
        /// <summary>
        /// Checks one bracketed custom field of the form [type][tag][value]. The type must parse as
        /// a byte that equals a CustomFieldType member other than Unknown. The tag may hold up to
        /// 100 characters, and the value is checked by type. At most one message is written per
        /// field, because every failure returns at once.
        /// </summary>
        private static void ValidateCustomField(IUserEntity user, byte index, string customField, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(customField))
            {
                // The overall length is checked first, so a string over 255 characters is reported
                // as too long and never parsed.
                if (customField.Length > cst_CustomField)
                {
                    result.AppendLine(UserIdentity(user)
                        + STRUtils.Format(SR.CustomFieldTooLong, index, customField, cst_CustomField));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                // Text outside brackets is ignored, so "x[a]y[b][c]" still yields three segments.
                // Any count other than three, such as "[a][b]" or four segments, is a format
                // error.
                MatchCollection matches = _Regex.Matches(customField);

                if (matches.Count != 3)
                {
                    result.AppendLine(UserIdentity(user)
                        + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                    result.StatusCode = StatusCode.Failed;
                    return;
                }

                // idx records which segment is being read: 0 for type, 1 for tag and 2 for value.
                // The value rules in segment 2 depend on the fieldType found in segment 0.
                int idx = 0;
                // Starts at Unknown, so a type number that matches no enum member leaves this
                // value unchanged and is rejected just below.
                byte fieldType = (byte)CustomFieldType.Unknown;

                foreach (Match match in matches)
                {
                    int entry = idx++;
                    switch (entry)
                    {
                        case 0:
                            try
                            {
                                // Convert.ToByte throws for text that is not a number and for
                                // numbers outside 0 to 255, such as "[x]" or "[300]". The catch
                                // below turns both cases into a format error instead of letting
                                // them escape.
                                byte Type = Convert.ToByte(match.Groups[1].Value);

                                // Looks for the parsed number among the enum's members. If the
                                // number equals Unknown's own value, it is found but still
                                // rejected by the check after the loop.
                                foreach (byte value in Enum.GetValues(typeof(CustomFieldType)))
                                {
                                    if (Type == value)
                                    {
                                        fieldType = value;
                                        break;
                                    }
                                }

                                if (fieldType == (byte)CustomFieldType.Unknown)
                                {
                                    result.AppendLine(UserIdentity(user)
                                        + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                    result.StatusCode = StatusCode.Failed;
                                    return;
                                }
                            }
                            catch
                            {
                                result.AppendLine(UserIdentity(user)
                                    + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                result.StatusCode = StatusCode.Failed;
                                return;
                            }
                            break;
                        case 1:
                            // The tag has no content rule, only a 100-character cap. A
                            // 101-character tag fails the whole field.
                            String tag = match.Groups[1].Value.ToString();
                            if (tag.Length > 100)
                            {
                                result.AppendLine(UserIdentity(user)
                                    + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                result.StatusCode = StatusCode.Failed;
                                return;
                            }
                            break;
                        // Applies the rule for the type found in segment 0. A type that has no
                        // case here accepts any value, because the switch simply falls out.
                        case 2:
                            try
                            {
                                String Val = match.Groups[1].Value.ToString();
                                switch (fieldType)
                                {
                                    case (byte)CustomFieldType.Text:
                                        if (Val.Length > 100)
                                        {
                                            result.AppendLine(UserIdentity(user)
                                                + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                            result.StatusCode = StatusCode.Failed;
                                            return;
                                        }
                                        break;
                                    // Only whether Convert.ToDateTime throws matters; the parsed
                                    // date is discarded. Parsing follows the current culture, so
                                    // the same text can pass on one server and fail on another.
                                    case (byte)CustomFieldType.Date:
                                        try
                                        {
                                            DateTime d = Convert.ToDateTime(Val);
                                        }
                                        catch
                                        {
                                            result.AppendLine(UserIdentity(user)
                                                + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                            result.StatusCode = StatusCode.Failed;
                                            return;
                                        }
                                        break;
                                    case (byte)CustomFieldType.File:
                                        if (!_RegexHTTP.IsMatch(Val) || Val.Length > 100)
                                        {
                                            result.AppendLine(UserIdentity(user)
                                                + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                            result.StatusCode = StatusCode.Failed;
                                            return;
                                        }
                                        break;
                                    // A table value holds up to 7 entries separated by '|', each
                                    // at most 30 characters. Seven 30-character entries plus six
                                    // separators make 216 characters, which fits under the 218 cap
                                    // checked first.
                                    case (byte)CustomFieldType.Table:
                                        if (Val.Length > 218)
                                        {
                                            result.AppendLine(UserIdentity(user)
                                                + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                            result.StatusCode = StatusCode.Failed;
                                            return;
                                        }

                                        // The entry count and each entry length are taken from the
                                        // pieces STRUtils.StringToArrayString returns for the '|'
                                        // separator. For "a|bb|c", the three pieces are checked
                                        // one by one.
                                        string[] vals = STRUtils.StringToArrayString(Val, "|");
                                        if (vals.Length >= 1)
                                        {
                                            if (vals.Length > 7)
                                            {
                                                result.AppendLine(UserIdentity(user)
                                                    + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                                result.StatusCode = StatusCode.Failed;
                                                return;
                                            }

                                            foreach (string v in vals)
                                            {
                                                if (v.Length > 30)
                                                {
                                                    result.AppendLine(UserIdentity(user)
                                                        + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                                    result.StatusCode = StatusCode.Failed;
                                                    return;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            catch
                            {
                                // Any exception thrown while checking the value segment is caught
                                // here and reported as a format error for this field only, so the
                                // other fields are still checked.
                                result.AppendLine(UserIdentity(user)
                                    + STRUtils.Format(SR.CustomFieldWrongFormat, index, customField));
                                result.StatusCode = StatusCode.Failed;
                                return;
                            }
                            break;
                    }
                }
            }
        }
        #endregion

        #region CustomerFamily
        /// <summary>
        /// Null or empty passes; only the length is limited, to 100 characters.
        /// </summary>
        private static void ValidateCustomerFamily(IUserEntity user, ResultService result)
        {
            if (!String.IsNullOrEmpty(user.CustomerFamily) && user.CustomerFamily.Length > cst_CustomerFamily)
            {
                result.AppendLine(UserIdentity(user)
                    + String.Format(SR.CustomerFamilyTooLong, UserIdentity(user), user.CustomerFamily, cst_CustomerFamily));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region CustomFields
        /// <summary>
        /// Groups the older custom fields: the four text fields, the custom date and the internal
        /// text block. Each problem is reported separately, so one user can produce up to six lines
        /// here.
        /// </summary>
        private static void ValidateCustomFields(IUserEntity user, ResultService result)
        {
            ValidateCustomFieldText(user, 1, user.CustomFieldText1, result);
            ValidateCustomFieldText(user, 2, user.CustomFieldText2, result);
            ValidateCustomFieldText(user, 3, user.CustomFieldText3, result);
            ValidateCustomFieldText(user, 4, user.CustomFieldText4, result);
            // The custom date has its own lower bound, separate from the birth date window. Any
            // date before 1 January 1800 fails, and there is no upper bound.
            DateTime minDate = new DateTime(1800, 1, 1);

            // A null date passes. The lifted comparison is reached only for a date that has a
            // value.
            if (user.CustomFieldDate != null && user.CustomFieldDate < minDate)
            {
                result.AppendLine(UserIdentity(user) + STRUtils.Format(SR.CustomFieldDateInvalidData, user.CustomFieldDate));
                result.StatusCode = StatusCode.Failed;
            }

            // The internal block allows 2000 characters, much more than the 100 allowed for each
            // CustomFieldText field.
            if (!STRUtils.IsNullOrEmpty(user.CustomFieldTextInternal) && user.CustomFieldTextInternal.Length > cst_CustomFieldBlock)
            {
                result.AppendLine(UserIdentity(user) + STRUtils.Format(SR.CustomFieldBlockTooLong, user.CustomFieldTextInternal, cst_CustomFieldBlock));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Checks the ten bracketed custom fields independently. An error in one does not stop the
        /// others, so up to ten lines can be added.
        /// </summary>
        private static void ValidateNewCustomFields(IUserEntity user, ResultService result)
        {
            ValidateCustomField(user, 1, user.CustomField1, result);
            ValidateCustomField(user, 2, user.CustomField2, result);
            ValidateCustomField(user, 3, user.CustomField3, result);
            ValidateCustomField(user, 4, user.CustomField4, result);
            ValidateCustomField(user, 5, user.CustomField5, result);
            ValidateCustomField(user, 6, user.CustomField6, result);
            ValidateCustomField(user, 7, user.CustomField7, result);
            ValidateCustomField(user, 8, user.CustomField8, result);
            ValidateCustomField(user, 9, user.CustomField9, result);
            ValidateCustomField(user, cst_UserSalesRepCode, user.CustomField10, result);
        }
        #endregion

        #region RewardPoints

        /// <summary>
        /// Both bounds are inclusive, and every value in range passes without a message.
        /// </summary>
        private static void ValidateRewardPoints(IUserEntity user, ResultService result)
        {
            if ((user.RewardPoints > cst_RewardPointsMax || user.RewardPoints < cst_RewardPointsMin))
            {
                result.AppendLine(UserIdentity(user)
                    + STRUtils.Format(SR.InvalidRewardPoints, user.RewardPoints
                                                         , cst_RewardPointsMin, cst_RewardPointsMax));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Categories
        /// <summary>
        /// Each of the four categories is optional. A null category is skipped, and a non-null one
        /// has only its name length checked.
        /// </summary>
        private static void ValidateCategoriesName(IUserEntity user, ResultService result)
        {
            if (user.Category1 != null)
            {
                ValidateCategory(user, user.Category1.Name, result);
            }

            if (user.Category2 != null)
            {
                ValidateCategory(user, user.Category2.Name, result);
            }

            if (user.Category3 != null)
            {
                ValidateCategory(user, user.Category3.Name, result);
            }

            if (user.Category4 != null)
            {
                ValidateCategory(user, user.Category4.Name, result);
            }
        }
        #endregion

        #region Comments

        /// <summary>
        /// Null or empty comments pass. Longer text is reported with the full comment text and the
        /// 4096 limit.
        /// </summary>
        internal static void ValidateComments(IUserEntity user, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(user.Comments) && user.Comments.Length > cst_Comments)
            {
                result.AppendLine(UserIdentity(user)
                    + STRUtils.Format(SR.UserCommentsLong, user.Comments, cst_Comments));
                result.StatusCode = StatusCode.Failed;
            }
        }

        #endregion
        #region Category

        /// <summary>
        /// Shared by all four category slots. A null or empty name passes, and a 101-character name
        /// fails.
        /// </summary>
        internal static void ValidateCategory(IUserEntity user, String categoryName, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(categoryName) && categoryName.Length > cst_CategoryNameLength)
            {
                result.AppendLine(UserIdentity(user)
                + STRUtils.Format(SR.CategoryNameTooLong, categoryName, cst_CategoryNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Language
        /// <summary>
        /// Only whether the culture lookup throws matters; the returned value is discarded. A null
        /// or empty language is skipped entirely.
        /// </summary>
        private static void ValidateLanguage(IUserEntity User, ResultService result)
        {
            if (!STRUtils.IsNullOrEmpty(User.UserLanguage))
            {
                try
                {
                    CultureInfoHelper.GetValnetiaCultureInfo(User.UserLanguage);
                }
                catch (Exception e)
                {
                    // The message comes from the inner exception of whatever the lookup threw, not
                    // from the outer exception itself.
                    result.AppendLine(UserIdentity(User) + e.InnerException.Message);
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }
        #endregion

        #region FirstName
        /// <summary>
        /// Null passes, and so does an empty string, since only the length is compared. Names up to
        /// 30 characters are accepted.
        /// </summary>
        private static void ValidateFirstName(IUserEntity User, ResultService result)
        {
            if (User.FirstName != null && User.FirstName.Length > cst_UserFirstNameLength)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserFirstNameTooLong, User.FirstName, cst_UserFirstNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region LastName
        /// <summary>
        /// Null passes; a last name may reach 50 characters.
        /// </summary>
        private static void ValidateLastName(IUserEntity User, ResultService result)
        {
            if (User.LastName != null && User.LastName.Length > cst_UserLastNameLength)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserLastNameTooLong, User.LastName, cst_UserLastNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Password
        /// <summary>
        /// The real password never reaches the result; the message shows a fixed mask instead.
        /// Passwords over 20 characters fail, and null passes.
        /// </summary>
        private static void ValidatePassword(IUserEntity User, ResultService result)
        {
            if (User.Password != null && User.Password.Length > cst_UserPasswordLength)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserPasswordTooLong, "********", cst_UserPasswordLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Email
        /// <summary>
        /// A blank address is skipped. Otherwise the length check and the format check run
        /// independently, so an overlong address can add two lines. These messages carry no
        /// UserIdentity prefix, because the prefix would repeat the same address.
        /// </summary>
        private static void ValidateEmail(IUserEntity User, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(User.Email))
            {
                if (User.Email.Length > cst_UserEmailLength)
                {
                    result.AppendLine(STRUtils.Format(SR.UserEmailTooLong, User.Email, cst_UserEmailLength));
                    result.StatusCode = StatusCode.Failed;
                }

                // RegexUtils.IsValidEMailAddress also receives the 255-character limit, so length
                // is part of the format check as well.
                if (!RegexUtils.IsValidEMailAddress(User.Email, cst_UserEmailLength))
                {
                    result.AppendLine(STRUtils.Format(SR.InvalidEmail, User.Email));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }

        #endregion

        #region Company
        /// <summary>
        /// Company names may reach 50 characters; null passes.
        /// </summary>
        private static void ValidateCompany(IUserEntity User, ResultService result)
        {
            if (User.Company != null && User.Company.Length > cst_UserCompanyLength)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserCompanyTooLong, User.Company, cst_UserCompanyLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region VATNumber
        /// <summary>
        /// The VAT number may hold up to 16 characters; null passes.
        /// </summary>
        private static void ValidateVATNumber(IUserEntity User, ResultService result)
        {
            if (User.VATNumber != null && User.VATNumber.Length > cst_UserVATNumberLength)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserVATNumberTooLong, User.VATNumber, cst_UserVATNumberLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region DiscountGridCode
        /// <summary>
        /// The discount grid code is capped at 6 characters.
        /// </summary>
        private static void ValidateDiscountGridCode(IUserEntity User, ResultService result)
        {
            if (User.DiscountGridCode != null && User.DiscountGridCode.Length > cst_UserDiscountGridCode)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserDiscountGridCodeTooLong, User.DiscountGridCode, cst_UserDiscountGridCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Source
         /// <summary>
         /// The source text is capped at 100 characters.
         /// </summary>
         private static void ValidateSource(IUserEntity User, ResultService result)
        {
            if (User.Source != null && User.Source.Length > cst_Source)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserSourceTooLong, User.Source, cst_Source));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        /// <summary>
        /// Null, empty or whitespace-only codes are skipped. A 60-character code first sets Failed
        /// for its length, then fails the pattern because of the 50-character cap. That second step
        /// sets Partial with the warning sub-code and clears the code, so Partial is the status
        /// this method leaves.
        /// </summary>
        private static void ValidateCustomerCode(IUserEntity User, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(User.CustomerCode))
            {
                if (User.CustomerCode.Length > cst_CustomerCode)
                {
                    result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserCustomerCodeTooLong, User.CustomerCode, cst_CustomerCode));
                    result.StatusCode = StatusCode.Failed;
                }

                if (!_RegexCustomerCode.IsMatch(User.CustomerCode))
                {
                    result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.InvalidCustomerCode, User.CustomerCode));
                    // Marks the result as a partial success with a warning sub-code instead of a
                    // failure. Setting CustomerCode to null below lets the rest of the user go
                    // through without a code.
                    result.StatusCode = StatusCode.Partial;
                    result.StatusSubCode = (short)ImportStatus.Warning_Some_data_are_missing_or_invalid_and_the_default_values_have_been_set;
                    User.CustomerCode = null;
                }
            }
        }
        #region BillingAddress
        private static void ValidateBillingAddress(IUserEntity User, ResultService result)
        {
            // The single combined billing address allows 255 characters, unlike the 50 allowed for
            // each separate line.
            if (User.BillingAddress != null && User.BillingAddress.Length > cst_UserBillingAddress)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressTooLong, User.BillingAddress, cst_UserBillingAddress));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingAddressL1
        /// <summary>
        /// First billing address line, capped at 50 characters.
        /// </summary>
        private static void ValidateBillingAddressL1(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressL1 != null && User.BillingAddressL1.Length > cst_UserBillingAddressL1)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressL1TooLong, User.BillingAddressL1, cst_UserBillingAddressL1));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingAddressStreetL1
        /// <summary>
        /// Checks the BillingAddressStreet property against the StreetL1 limit and message.
        /// </summary>
        private static void ValidateBillingAddressStreetL1(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressStreet != null && User.BillingAddressStreet.Length > cst_UserBillingAddressStreetL1)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressStreetL1TooLong, User.BillingAddressStreet, cst_UserBillingAddressStreetL1));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingAddressBuilding
        /// <summary>
        /// Building information is capped at 50 characters.
        /// </summary>
        private static void ValidateBillingAddressBuilding(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressBuilding != null && User.BillingAddressBuilding.Length > cst_UserBillingAddressBuilding)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressBuildingTooLong, User.BillingAddressBuilding, cst_UserBillingAddressBuilding));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingAddressFloor
        private static void ValidateBillingAddressFloor(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressFloor != null && User.BillingAddressFloor.Length > cst_UserBillingAddressBuilding)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressFloorTooLong, User.BillingAddressFloor, cst_UserBillingAddressFloor));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingAddressOtherInfoL2
        /// <summary>
        /// Checks the BillingAddressOtherInfo property against the OtherInfoL2 limit and message.
        /// </summary>
        private static void ValidateBillingAddressOtherInfoL2(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressOtherInfo != null && User.BillingAddressOtherInfo.Length > cst_UserBillingAddressOtherInfoL2)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressOtherInfoL2TooLong, User.BillingAddressOtherInfo, cst_UserBillingAddressOtherInfoL2));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingAddressL2
        /// <summary>
        /// Second billing address line, capped at 50 characters.
        /// </summary>
        private static void ValidateBillingAddressL2(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressL2 != null && User.BillingAddressL2.Length > cst_UserBillingAddressL2)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressL2TooLong, User.BillingAddressL2, cst_UserBillingAddressL2));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingAddressL3
        /// <summary>
        /// Third billing address line, capped at 50 characters.
        /// </summary>
        private static void ValidateBillingAddressL3(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressL3 != null && User.BillingAddressL3.Length > cst_UserBillingAddressL3)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserBillingAddressL3TooLong, User.BillingAddressL3, cst_UserBillingAddressL3));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion
        #region BillingAddressL4
        private static void ValidateBillingAddressL4(IUserEntity User, ResultService result)
        {
            if (User.BillingAddressL4 != null && User.BillingAddressL4.Length > cst_UserBillingAddress)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingAddressL4TooLong, User.BillingAddressL4, cst_UserBillingAddressL4));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion
        #region BillingCity
        /// <summary>
        /// A billing city of 51 characters is reported.
        /// </summary>
        private static void ValidateBillingCity(IUserEntity User, ResultService result)
        {
            if (User.BillingCity != null && User.BillingCity.Length > cst_UserBillingCity)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingCityTooLong, User.BillingCity, cst_UserBillingCity));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingState
        /// <summary>
        /// The billing state may reach 30 characters.
        /// </summary>
        private static void ValidateBillingState(IUserEntity User, ResultService result)
        {
            if (User.BillingState != null && User.BillingState.Length > cst_UserBillingState)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingStateTooLong, User.BillingState, cst_UserBillingState));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingZipCode
        /// <summary>
        /// The billing zip code allows up to 20 characters; its content is not checked.
        /// </summary>
        private static void ValidateBillingZipCode(IUserEntity User, ResultService result)
        {
            if (User.BillingZipCode != null && User.BillingZipCode.Length > cst_UserBillingZipCode)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingZipCodeTooLong, User.BillingZipCode, cst_UserBillingZipCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Discount
        /// <summary>
        /// Both discounts are optional percentages, valid from 0 to 100 inclusive. A value of -1 or
        /// 101 fails, while 0 and 100 pass.
        /// </summary>
        private static void ValidateDiscount(IUserEntity User, ResultService result)
        {
            if (User.Discount != null && (User.Discount < 0 || User.Discount > 100))
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserDiscountInvalid, User.Discount, 0, 100));
                result.StatusCode = StatusCode.Failed;
            }

            // The cart-item discount uses the same message and bounds as the main discount. Only
            // the printed value tells the two apart.
            if (User.DiscountCartItems != null && (User.DiscountCartItems < 0 || User.DiscountCartItems > 100))
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserDiscountInvalid, User.DiscountCartItems, 0, 100));
                result.StatusCode = StatusCode.Failed;
            }

        }

        #endregion

        #region BillingPhone
        /// <summary>
        /// Billing phone numbers are checked by length only, up to 30 characters.
        /// </summary>
        private static void ValidateBillingPhone(IUserEntity User, ResultService result)
        {
            if (User.BillingPhone != null && User.BillingPhone.Length > cst_UserBillingPhone)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserBillingPhoneTooLong, User.BillingPhone, cst_UserBillingPhone));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingCellPhone
        /// <summary>
        /// Cell phone numbers are checked by length only, up to 30 characters.
        /// </summary>
        private static void ValidateBillingCellPhone(IUserEntity User, ResultService result)
        {
            if (User.BillingCellPhone != null && User.BillingCellPhone.Length > cst_UserBillingCellPhone)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserBillingCellPhoneTooLong, User.BillingCellPhone, cst_UserBillingCellPhone));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingFax
        /// <summary>
        /// Fax numbers are checked by length only, up to 30 characters.
        /// </summary>
        private static void ValidateBillingFax(IUserEntity User, ResultService result)
        {
            if (User.BillingFax != null && User.BillingFax.Length > cst_UserBillingFax)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserBillingFaxTooLong, User.BillingFax, cst_UserBillingFax));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BillingCountryISOCode
        private static void ValidateBillingCountryISOCode(IUserEntity User, ResultService result)
        {
            // The literal "#null#" is exempt from the two-character limit. Any other value longer
            // than two characters, such as "FRA", fails.
            if (User.BillingCountryISOCode != null && User.BillingCountryISOCode != "#null#" && User.BillingCountryISOCode.Length > cst_UserBillingCountryISOCode)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserBillingCountryISOCodeTooLong, User.BillingCountryISOCode, cst_UserBillingCountryISOCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingFirstName
        /// <summary>
        /// Shipping first names may reach 30 characters, the same limit as the billing first name.
        /// </summary>
        private static void ValidateShippingFirstName(IUserEntity User, ResultService result)
        {
            if (User.ShippingFirstName != null && User.ShippingFirstName.Length > cst_UserShippingFirstName)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserShippingFirstNameTooLong, User.ShippingFirstName, cst_UserShippingFirstName));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingLastName
        /// <summary>
        /// Shipping last names may reach 50 characters.
        /// </summary>
        private static void ValidateShippingLastName(IUserEntity User, ResultService result)
        {
            if (User.ShippingLastName != null && User.ShippingLastName.Length > cst_UserShippingLastName)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserShippingLastNameTooLong, User.ShippingLastName, cst_UserShippingLastName));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingCompany
        /// <summary>
        /// The shipping company name may reach 50 characters.
        /// </summary>
        private static void ValidateShippingCompany(IUserEntity User, ResultService result)
        {
            if (User.ShippingCompany != null && User.ShippingCompany.Length > cst_UserShippingCompany)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserShippingCompanyTooLong, User.ShippingCompany, cst_UserShippingCompany));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingPhone
        /// <summary>
        /// The shipping phone may reach 30 characters.
        /// </summary>
        private static void ValidateShippingPhone(IUserEntity User, ResultService result)
        {
            if (User.ShippingPhone != null && User.ShippingPhone.Length > cst_UserShippingPhone)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserShippingPhoneTooLong, User.ShippingPhone, cst_UserShippingPhone));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion
        #region ShippingAddress
        /// <summary>
        /// The combined shipping address allows 255 characters.
        /// </summary>
        private static void ValidateShippingAddress(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddress != null && User.ShippingAddress.Length > cst_UserShippingAddress)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressTooLong, User.ShippingAddress, cst_UserShippingAddress));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingAddressL1
        /// <summary>
        /// First shipping address line, capped at 50 characters.
        /// </summary>
        private static void ValidateShippingAddressL1(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressL1 != null && User.ShippingAddressL1.Length > cst_UserShippingAddressL1)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressL1TooLong, User.ShippingAddressL1, cst_UserShippingAddressL1));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingAddressL2
        /// <summary>
        /// Second shipping address line, capped at 50 characters.
        /// </summary>
        private static void ValidateShippingAddressL2(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressL2 != null && User.ShippingAddressL2.Length > cst_UserShippingAddressL2)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressL2TooLong, User.ShippingAddressL2, cst_UserShippingAddressL2));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingAddressL3
        /// <summary>
        /// Third shipping address line, capped at 50 characters.
        /// </summary>
        private static void ValidateShippingAddressL3(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressL3 != null && User.ShippingAddressL3.Length > cst_UserShippingAddressL3)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressL3TooLong, User.ShippingAddressL3, cst_UserShippingAddressL3));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingAddressL4
        /// <summary>
        /// Fourth shipping address line, capped at 50 characters.
        /// </summary>
        private static void ValidateShippingAddressL4(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressL4 != null && User.ShippingAddressL4.Length > cst_UserShippingAddressL4)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressL4TooLong, User.ShippingAddressL4, cst_UserShippingAddressL4));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion
        #region ShippingAddressStreetL1
        /// <summary>
        /// Reads ShippingAddressStreet and reports it with the StreetL1 limit.
        /// </summary>
        private static void ValidateShippingAddressStreetL1(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressStreet != null && User.ShippingAddressStreet.Length > cst_UserShippingAddressStreetL1)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressStreetL1TooLong, User.ShippingAddressStreet, cst_UserShippingAddressStreetL1));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion
        #region ShippingAddressOtherInfoL2
        /// <summary>
        /// Reads ShippingAddressOtherInfo and reports it with the OtherInfoL2 limit.
        /// </summary>
        private static void ValidateShippingAddressOtherInfoL2(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressOtherInfo != null && User.ShippingAddressOtherInfo.Length > cst_UserShippingAddressOtherInfoL2)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressOtherInfoL2TooLong, User.ShippingAddressOtherInfo, cst_UserShippingAddressOtherInfoL2));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion
        #region ShippingAddressBuilding
        /// <summary>
        /// The shipping building part is capped at 50 characters.
        /// </summary>
        private static void ValidateShippingAddressBuilding(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressBuilding != null && User.ShippingAddressBuilding.Length > cst_UserShippingAddressBuilding)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressBuildingTooLong, User.ShippingAddressBuilding, cst_UserShippingAddressBuilding));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingAddressFloor
        /// <summary>
        /// The shipping floor part is capped at 50 characters.
        /// </summary>
        private static void ValidateShippingAddressFloor(IUserEntity User, ResultService result)
        {
            if (User.ShippingAddressFloor != null && User.ShippingAddressFloor.Length > cst_UserShippingAddressFloor)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingAddressFloorTooLong, User.ShippingAddressFloor, cst_UserShippingAddressFloor));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion
        #region ShippingCity
        /// <summary>
        /// The shipping city may reach 50 characters.
        /// </summary>
        private static void ValidateShippingCity(IUserEntity User, ResultService result)
        {
            if (User.ShippingCity != null && User.ShippingCity.Length > cst_UserShippingCity)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserShippingCityTooLong, User.ShippingCity, cst_UserShippingCity));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingState
        /// <summary>
        /// The shipping state may reach 30 characters.
        /// </summary>
        private static void ValidateShippingState(IUserEntity User, ResultService result)
        {
            if (User.ShippingState != null && User.ShippingState.Length > cst_UserShippingState)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserShippingStateTooLong, User.ShippingState, cst_UserShippingState));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region SalesRepCode
        /// <summary>
        /// The sales rep code may reach 10 characters.
        /// </summary>
        private static void ValidateSalesRepCode(IUserEntity User, ResultService result)
        {
            if (User.SalesRepCode != null && User.SalesRepCode.Length > cst_UserSalesRepCode)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserSalesRepCodeTooLong, User.SalesRepCode, cst_UserSalesRepCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region FiscalCode
        /// <summary>
        /// The fiscal code may reach 30 characters.
        /// </summary>
        private static void ValidateFiscalCode(IUserEntity User, ResultService result)
        {
            if (User.FiscalCode != null && User.FiscalCode.Length > cst_UserFiscalCode)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserFiscalCodeTooLong, User.FiscalCode, cst_UserFiscalCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region Title
        /// <summary>
        /// The billing and shipping titles share one limit and one message, so a user with both too
        /// long gets two lines that differ only in the printed title.
        /// </summary>
        private static void ValidateTitle(IUserEntity User, ResultService result)
        {
            if (User.BillingTitle != null && User.BillingTitle.Length > cst_UserTitle)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserTitleTooLong, User.BillingTitle, cst_UserTitle));
                result.StatusCode = StatusCode.Failed;
            }
            if (User.ShippingTitle != null && User.ShippingTitle.Length > cst_UserTitle)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserTitleTooLong, User.ShippingTitle, cst_UserTitle));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region BirthDate
        /// <summary>
        /// A null birth date passes. Otherwise the date part must lie between 1 January 1901 and 31
        /// December 2100, so 31 December 1900 fails. Unlike most checks, this one sets IsError
        /// instead of assigning StatusCode.
        /// </summary>
        private static void ValidateBirthDate(IUserEntity User, ResultService result)
        {
            if (User.BirthDate != null)
            {
                // Comparing by date only means a time of day on the last allowed day, such as 31
                // December 2100 at 23:00, still passes.
                if (DateUtils.CompareDateTime(TypeCompareDateTime.DateOnly, User.BirthDate.Value, _MinDate) < 0
                     || DateUtils.CompareDateTime(TypeCompareDateTime.DateOnly, User.BirthDate.Value, _MaxDate) > 0)
                {
                    result.AppendLine(UserIdentity(User)
                        + STRUtils.Format(SR.BirthDateMinMax, User.BirthDate, _MinDate.ToShortDateString(), _MaxDate.ToShortDateString()));
                    result.IsError = true;
                    return;
                }

            }
        }
        #endregion

        #region Typology
        /// <summary>
        /// A null typology passes. A value equal to any UserTypology member returns at once. Any
        /// other value, such as one past the last member, is reported and sets IsError.
        /// </summary>
        private static void ValidateUserTypology(IUserEntity User, ResultService result)
        {
            if (User.UserTypology != null)
            {
                // Each enum member is read as a byte and compared with the stored value.
                foreach (byte i in Enum.GetValues(typeof(UserTypology)))
                {
                    if (i == User.UserTypology)
                    {
                        return;
                    }
                }
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserTypologyInvalid, User.UserTypology));
                result.IsError = true;
            }
        }
        #endregion

        #region LegalForm
        /// <summary>
        /// The legal form may reach 40 characters.
        /// </summary>
        private static void ValidateLegalForm(IUserEntity User, ResultService result)
        {
            if (User.LegalForm != null && User.LegalForm.Length > cst_UserLegalForm)
            {
                result.AppendLine(UserIdentity(User)
                + STRUtils.Format(SR.UserLegalFormTooLong, User.LegalForm, cst_UserLegalForm));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region NAFCode
        /// <summary>
        /// The NAF code may reach 20 characters.
        /// </summary>
        private static void ValidateNAFCode(IUserEntity User, ResultService result)
        {
            if (User.NAFCode != null && User.NAFCode.Length > cst_UserNAFCode)
            {
                result.AppendLine(UserIdentity(User) + STRUtils.Format(SR.UserNAFCodeTooLong, User.NAFCode, cst_UserNAFCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingZipCode
        /// <summary>
        /// The shipping zip code may reach 20 characters.
        /// </summary>
        private static void ValidateShippingZipCode(IUserEntity User, ResultService result)
        {
            if (User.ShippingZipCode != null && User.ShippingZipCode.Length > cst_UserShippingZipCode)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingZipCodeTooLong, User.ShippingZipCode, cst_UserShippingZipCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region ShippingCountryISOCode
        private static void ValidateShippingCountryISOCode(IUserEntity User, ResultService result)
        {
            // As with the billing country, "#null#" is let through, and any other value longer
            // than two characters fails.
            if (User.ShippingCountryISOCode != null && User.ShippingCountryISOCode != "#null#" && User.ShippingCountryISOCode.Length > cst_UserShippingCountryISOCode)
            {
                result.AppendLine(UserIdentity(User)
                    + STRUtils.Format(SR.UserShippingCountryISOCodeTooLong, User.ShippingCountryISOCode, cst_UserShippingCountryISOCode));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region PriceIndex
        /// <summary>
        /// Never reports anything. A price index outside -1 to 9 is silently replaced by -1, so 12
        /// becomes -1, while 0, 9, -1 and null stay as they are.
        /// </summary>
        private static void ValidatePriceIndex(IUserEntity User, ResultService result)
        {
            if (User.PriceIndex != null && (User.PriceIndex != -1 && (User.PriceIndex < -1 || User.PriceIndex > 9)))
                User.PriceIndex = -1;
        }
        #endregion

        /// <summary>
        /// Supplies the shared static handler list to the base class. Every call returns the same
        /// instance, so any change made to it would affect every validator.
        /// </summary>
        protected override EntityValidateHandlers<IUserEntity> ValidateHandlers
        {
            get
            {
                EntityValidateHandlers<IUserEntity> lst = handlers;
                return lst;
            }
        }
    }
}
