/*
 * Validates phone numbers with the libphonenumber library (PhoneNumberUtil) and returns them in
 * international format together with a region code. Each public method first turns a leading "00"
 * into "+" and strips spaces, and treats null or empty input as success. IsPhoneNumberValid first
 * tries IsValidInternationalFormat, then either the given region or, if none is given, each member
 * of the private region enum. CheckPhoneFormatAndType runs IsPhoneNumberValid, then checks the
 * number's line type against the requested type. Results are IDataResult<string[]> values built
 * through ResultServiceHelper, holding either [formatted number, region] or a single error
 * message.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using PhoneNumbers;
using Ox.CommonExternalServiceHelper.Resources;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    ///     Helper dédié à la gestion des numéros de téléphone.
    /// </summary>
    public static class PhoneNumbersHelper
    {
        #region Enums

        /// <summary>
        /// Candidate regions for numbers given without a country prefix or region. Enum.GetValues
        /// returns them in declaration order, but the results go into a SortedList, so the final
        /// order is alphabetical (ES, FR, GB, IT).
        /// </summary>
        private enum enumRegionISOCode
        {
            FR,
            IT,
            ES,
            GB
        }

        #endregion

        #region Methodes public

        /// <summary>
        ///     Vérifie si le numéro de téléphone est valide. Retourne le numéro formaté international et le code de la région.
        /// </summary>
        /// <param name="pPhoneNumber">numéro de téléphone.</param>
        /// <param name="pRegionCode">Code région.</param>
        /// <param name="IsMultipleRegionValid">
        ///     si false, le controle retourne une erreur lorsque le numéro est valide dans plusieurs regions,
        ///     sinon on retourne le numéro formaté de la premiere region trouvée avec la liste des regions trouvées.
        /// </param>
        /// <returns>Retourne un tableau de string de taille 2 contenant [numéro formaté, Id du pays]</returns>
        public static IDataResult<string[]> IsPhoneNumberValid(string pPhoneNumber,
                                                               string pRegionCode = null,
                                                               bool IsMultipleRegionValid = false)
        {
            // Locals are declared up front and assigned inside the try block.
            PhoneNumberUtil lphoneNumberUtil = null;
            PhoneNumber lphoneNumber = null;
            SortedList<string, string> lRegionSortedList = null;
            string lRegionList = null;
            IDataResult<string[]> lIDataResult = null;

            try
            {
                if (!string.IsNullOrEmpty(pPhoneNumber))
                {
                    // A "00" prefix becomes "+", so "0033 6 12 34 56 78" turns into
                    // "+33612345678". Only spaces are removed; other separators are left for Parse
                    // to handle.
                    pPhoneNumber = Regex.Replace(pPhoneNumber, "^00", "+")
                                        .Replace(" ", "");
                }
                else
                {
                    // Null or empty input counts as valid and is echoed back unchanged, along with
                    // the caller's region code.
                    return ResultServiceHelper.NewDataResultOk(new[] {pPhoneNumber, pRegionCode});
                }
                
                lphoneNumberUtil = PhoneNumberUtil.GetInstance();

                // A number that is valid in international form is accepted as it is, with the
                // region derived from its country code. In that case pRegionCode and
                // IsMultipleRegionValid are never consulted.
                lIDataResult = IsValidInternationalFormat(pPhoneNumber);

                if (lIDataResult.IsOk)
                {
                    return lIDataResult;
                }

                // With no region given, the number is tried against every enum region, and each
                // region where it is valid is collected.
                if (string.IsNullOrEmpty(pRegionCode))
                {
                    lRegionSortedList = new SortedList<string, string>();

                    foreach (enumRegionISOCode lRegionISOCode in Enum.GetValues(typeof(enumRegionISOCode)))
                    {
                        // If Parse throws for any region, the outer catch returns the generic
                        // error, and the remaining regions are never tried.
                        lphoneNumber = lphoneNumberUtil.Parse(pPhoneNumber, lRegionISOCode.ToString());

                        if (lphoneNumberUtil.IsValidNumberForRegion(lphoneNumber, lRegionISOCode.ToString()))
                        {
                            // The key is the region code and the value is the formatted number.
                            // Because the list is sorted by key, Values[0] and Keys[0] are the
                            // alphabetically first valid region.
                            lRegionSortedList.Add(lRegionISOCode.ToString(), PhoneNumberUtil.GetInstance()
                                                                                            .Format(lphoneNumber,
                                                                                                    PhoneNumberFormat
                                                                                                        .INTERNATIONAL));
                        }
                    }

                    // The number is not valid in any candidate region.
                    if (lRegionSortedList.Count == 0)
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[]
                                                                                           {
                                                                                               SR
                                                                                                   .PhoneNumberError
                                                                                           });
                    }
                    // Exactly one region matches, so the result is [formatted number, that
                    // region].
                    if (lRegionSortedList.Count == 1)
                    {
                        return ResultServiceHelper.NewDataResultOk(new[]
                                                                       {
                                                                           lRegionSortedList.Values[0],
                                                                           lRegionSortedList.Keys[0]
                                                                       });
                    }
                    // Builds the region list with a leading separator. For example, if FR and IT
                    // both match, the result is ", FR, IT".
                    foreach (var lsRegion in lRegionSortedList)
                    {
                        lRegionList = lRegionList + ", " + lsRegion.Key;
                    }

                    // When several regions match and that is not allowed, the error message has
                    // the region list appended.
                    if (!IsMultipleRegionValid)
                    {
                        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[]
                                                                                           {
                                                                                               SR
                                                                                                   .PhoneNumberRegionError +
                                                                                               lRegionList
                                                                                           });
                    }
                    // When several regions are allowed, the result pairs the first region's
                    // formatted number with the whole list (for example ", FR, IT") instead of a
                    // single code.
                    return ResultServiceHelper.NewDataResultOk(new[] {lRegionSortedList.Values[0], lRegionList});
                }

                // Explicit-region path: the number is parsed and validated only for the caller's
                // region.
                lphoneNumber = lphoneNumberUtil.Parse(pPhoneNumber, pRegionCode);

                if (lphoneNumberUtil.IsValidNumberForRegion(lphoneNumber, pRegionCode))
                {
                    return ResultServiceHelper.NewDataResultOk(new[] {
                                                                    PhoneNumberUtil.GetInstance()
                                                                        .Format(lphoneNumber,
                                                                                PhoneNumberFormat.INTERNATIONAL),
                                                                    pRegionCode
                                                                });
                }

                // The error message carries the requested region appended after a space.
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[]
                                                                                   {
                                                                                       string.Format(SR.PhoneNumberErrorForRegion + " {0} ", pRegionCode)
                                                                                   });
            }
            catch (Exception)
            {
                // Any exception, including a parse failure, ends up as the generic phone number
                // error.
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[] {SR.PhoneNumberError});
            }
        }

        /// <summary>
        ///     Vérifie si le téléphone est au format attendu et s'il est valide. Retourne le numéro formaté avec la région correspondante.
        /// </summary>
        /// <param name="pPhoneNumberType">Type du téléphone à valider (fixe, mobil ...).</param>
        /// <param name="pPhoneNumber">Numéro de téléphone.</param>
        /// <param name="pRegionCode">Code de la région.</param>
        /// <param name="IsMultipleRegionError">
        ///     si false, le controle retourne une erreur lorsque le numéro est valide dans plusieurs regions,
        ///     sinon on retient les regions trouvées.
        /// </param>
        /// <returns>Retourne un tableau de string de taille 2 contenant [numéro formaté, Id du pays]</returns>
        public static IDataResult<string[]> CheckPhoneFormatAndType(EnumPhoneNumberType pPhoneNumberType,
                                                                    string pPhoneNumber,
                                                                    string pRegionCode = null,
                                                                    bool IsMultipleRegionError = false)
        {
            // Locals are declared up front and assigned inside the try block.
            PhoneNumberUtil lphoneNumberUtil = null;
            PhoneNumber lphoneNumber = null;
            IDataResult<string[]> lIDataResult = null;

            try
            {
                // Applies the same normalization as IsPhoneNumberValid, which repeats it
                // harmlessly.
                if (!string.IsNullOrEmpty(pPhoneNumber))
                {
                    pPhoneNumber = Regex.Replace(pPhoneNumber, "^00", "+")
                                        .Replace(" ", "");
                }
                else
                {
                    // Empty input is accepted without checking its type.
                    return ResultServiceHelper.NewDataResultOk(new[] {pPhoneNumber, pRegionCode});
                }
                // The multiple-region flag is passed straight through, so its meaning follows
                // IsPhoneNumberValid: true accepts a number that is valid in several regions.
                lIDataResult = IsPhoneNumberValid(pPhoneNumber, pRegionCode, IsMultipleRegionError);

                // Validation errors are returned as they are, so the type check only runs on
                // numbers that are already valid.
                if (null != lIDataResult && !lIDataResult.IsOk)
                {
                    return lIDataResult;
                }

                // With no region given, the region comes from the validation result. Split with
                // RemoveEmptyEntries drops the empty piece before a leading comma, and Trim
                // removes the space. So ", FR, IT" yields "FR", and a single code such as "FR"
                // stays "FR".
                pRegionCode = string.IsNullOrEmpty(pRegionCode)
                                  ? lIDataResult.Data[1].Split(new[] {','}, StringSplitOptions.RemoveEmptyEntries)[0].Trim()
                                  : pRegionCode;
                
                lphoneNumberUtil = PhoneNumberUtil.GetInstance();
                // The number is re-parsed with the resolved region so that its line type can be
                // read.
                lphoneNumber = lphoneNumberUtil.Parse(pPhoneNumber, pRegionCode);
                
                // The types are compared by their underlying integer values, so each
                // EnumPhoneNumberType member matches the PhoneNumberType member that has the same
                // number. An ambiguous library result of FIXED_LINE_OR_MOBILE satisfies a request
                // for either FIXED_LINE or MOBILE. A request for FIXED_LINE_OR_MOBILE accepts any
                // type at all.
                if ((int)lphoneNumberUtil.GetNumberType(lphoneNumber) == (int)pPhoneNumberType
                    || (lphoneNumberUtil.GetNumberType(lphoneNumber) == PhoneNumberType.FIXED_LINE_OR_MOBILE
                        && (pPhoneNumberType == EnumPhoneNumberType.FIXED_LINE
                            || pPhoneNumberType == EnumPhoneNumberType.MOBILE))
                    || pPhoneNumberType == EnumPhoneNumberType.FIXED_LINE_OR_MOBILE)
                {
                    // On success, returns the international format and the region that was used
                    // for the type check.
                    return ResultServiceHelper.NewDataResultOk(new[]
                                                                   {
                                                                       PhoneNumberUtil.GetInstance()
                                                                                      .Format(lphoneNumber,
                                                                                              PhoneNumberFormat.
                                                                                                  INTERNATIONAL),
                                                                       pRegionCode
                                                                   });
                }
                
                // Only a MOBILE request gets the mobile message. Every other mismatched type falls
                // through to the fixed-line message.
                if (pPhoneNumberType == EnumPhoneNumberType.MOBILE)
                {
                    return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[] {SR.PhoneNumberETypeMobile});
                }
                
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[] {
                                                                                   SR
                                                                                       .PhoneNumberETypeFixed
                                                                               });
            }
            catch (Exception)
            {
                // Any exception in parsing or type lookup becomes the generic phone number error.
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[] {SR.PhoneNumberError});
            }
        }

        /// <summary>
        ///     Vérifie si le numéro de téléphone est au format international . Retourne le numéro formaté international et le
        ///     code de la région.
        /// </summary>
        /// <param name="pPhoneNumber">Numéro de téléphone.</param>
        /// <returns>Retourne un tableau de string de taille 2 contenant [numéro formaté, Id du pays]</returns>
        public static IDataResult<string[]> IsValidInternationalFormat(string pPhoneNumber)
        {
            // Locals are declared up front and assigned inside the try block.
            PhoneNumberUtil lphoneNumberUtil = null;
            PhoneNumber lphoneNumber = null;

            try
            {
                if (!string.IsNullOrEmpty(pPhoneNumber))
                {
                    // Normalizing here lets "0044..." be read as "+44...", which Parse can handle
                    // without a default region.
                    pPhoneNumber = Regex.Replace(pPhoneNumber, "^00", "+")
                                        .Replace(" ", "");
                }
                else
                {
                    // Empty input succeeds with a null region.
                    return ResultServiceHelper.NewDataResultOk(new[] {pPhoneNumber, null});
                }

                lphoneNumberUtil = PhoneNumberUtil.GetInstance();
                // With a null default region, Parse only accepts numbers that start with "+".
                // Anything else throws NumberParseException.
                lphoneNumber = lphoneNumberUtil.Parse(pPhoneNumber, null);

                // IsValidNumber checks the number against its own country code, so no region needs
                // to be supplied.
                if (lphoneNumberUtil.IsValidNumber(lphoneNumber))
                {
                    // The region is the main region for the country code, so all numbers that
                    // share that code report the same region.
                    return ResultServiceHelper.NewDataResultOk(new[] {
                                                                    PhoneNumberUtil.GetInstance()
                                                                        .Format(lphoneNumber,
                                                                                PhoneNumberFormat.INTERNATIONAL),
                                                                    lphoneNumberUtil.GetRegionCodeForCountryCode(lphoneNumber.CountryCode)
                                                                });
                }
            }
            catch (NumberParseException)
            {
               
            }
            catch (Exception)
            {
                // Exceptions other than parse failures return the generic error instead of the
                // international-format error.
                return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[] {SR.PhoneNumberError});
            }

            // Reached either when the number parses but is not valid, or when parsing threw
            // NumberParseException. Callers such as IsPhoneNumberValid then see IsOk false and
            // fall back to region-based checks.
            return ResultServiceHelper.NewDataResultEmptyError_InvalidData<string[]>(new[] {SR.PhoneInternationalError});
        }

        #endregion
    }
}
