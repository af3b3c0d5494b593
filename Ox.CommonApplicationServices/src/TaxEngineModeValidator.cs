/*
 * Validates tax engine mode settings with two handlers run in order: the default user zip code
 * length, then the country ISO codes. Each failure appends a formatted message and sets StatusCode
 * to Failed. ValidateCountryISOCode tests all three of its conditions without returning early, so
 * one entity can collect several messages.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// <para>Used to check fields entity and give qualification for an Entity</para>
    /// <para>Utilisé pour vérifier la cohérence des champs de l'entité et attribuer la qualification à l'entité</para>
    /// </summary>
    internal sealed class TaxEngineModeValidator : AbstractServiceValidatorBase<ITaxEngineModeEntity>
    {
        /// <summary>
        /// Zip code limit: 20 characters pass, 21 fail. Empty or whitespace-only values are not
        /// checked.
        /// </summary>
        private const int cst_DefaultZipCodeLength = 20;
        /// <summary>
        /// Country codes are limited to two letters: "FR" passes, "FRA" fails.
        /// </summary>
        private const int cst_CountryISOCodeLength = 2;
        private static EntityValidateHandlers<ITaxEngineModeEntity> handlers = init();
        private static EntityValidateHandlers<ITaxEngineModeEntity> init()
        {
            EntityValidateHandlers<ITaxEngineModeEntity> init = new EntityValidateHandlers<ITaxEngineModeEntity>();
            init.Add(ValidateZipCode);
            init.Add(ValidateCountryISOCode);
            return init;
        }

        #region Handlers
        private static void ValidateZipCode(ITaxEngineModeEntity TaxEngineMode, ResultService result)
        {
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(TaxEngineMode.DefaultUserZipCode) && TaxEngineMode.DefaultUserZipCode.Length > cst_DefaultZipCodeLength)
            {
                result.AppendLine(STRUtils.Format(SR.TaxEngineZipCodeTooLong, TaxEngineMode.DefaultUserZipCode, cst_DefaultZipCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        private static void ValidateCountryISOCode(ITaxEngineModeEntity TaxEngineMode, ResultService result)
        {
            // The holding site country is mandatory. A null, empty or whitespace value fails here
            // and is then skipped by the length test below.
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(TaxEngineMode.CountryISOCodeHoldingSite))
            {
                result.AppendLine(SR.CountryHoldingSiteMandatory);
                result.StatusCode = StatusCode.Failed;
            }
            // The default user country is optional, so only its length is checked.
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(
                TaxEngineMode.DefaultUserCountryISOCode) && TaxEngineMode.DefaultUserCountryISOCode.Length > cst_CountryISOCodeLength)
            {
                result.AppendLine(STRUtils.Format(SR.CountryISOCodeTooLong, TaxEngineMode.DefaultUserCountryISOCode, cst_CountryISOCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
            if (!STRUtils.IsNullOrEmptyOrWhiteSpace(TaxEngineMode.CountryISOCodeHoldingSite) && TaxEngineMode.CountryISOCodeHoldingSite.Length > cst_CountryISOCodeLength)
            {
                result.AppendLine(STRUtils.Format(SR.CountryISOCodeTooLong, TaxEngineMode.CountryISOCodeHoldingSite, cst_CountryISOCodeLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region IServiceValidator Members
        protected override Ox.Sys.OxServices.EntityValidateHandlers<ITaxEngineModeEntity> ValidateHandlers
        {
            get { return handlers; }
        }
        #endregion
    }
}
