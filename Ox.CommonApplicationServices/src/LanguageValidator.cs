namespace Ox.CommonApplicationServices
{
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Helpers;
    using Resources;
    using Contracts;

    /// <summary>
    /// LanguageValidator Validator
    /// </summary>
    internal sealed class LanguageValidator : AbstractServiceValidatorBase<ILanguageEntity>
    {
        #region Validator configuration, Initialisation of the handlers list

        /// <summary>
        /// Contains the list of handlers to used for the service
        /// </summary>
        private static EntityValidateHandlers<ILanguageEntity> handlers = init();

        /// <summary>
        /// Retrieve the list of handlers to used for the service
        /// </summary>
        protected override EntityValidateHandlers<ILanguageEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// Initialise the list of handlers
        /// </summary>
        /// <returns>The list of handlers specific to LanguageEntity</returns>
        private static EntityValidateHandlers<ILanguageEntity> init()
        {
            EntityValidateHandlers<ILanguageEntity> lst = new EntityValidateHandlers<ILanguageEntity>();
            lst.Add(ValidateISOCode);
            return lst;
        }

        #endregion

        /// <summary>
        /// Codes longer than two characters are reported; a code can fail both this check and the
        /// culture check and get two messages.
        /// </summary>
        private const int cst_LanguageISOCodeLength = 2;
        private static void ValidateISOCode(ILanguageEntity Language, ResultService result)
        {
            // An empty or blank code is not reported at all, so the language code is optional
            // here.
            if (Language.LanguageISOCode.IsNullOrEmptyOrWhiteSpace() == false)
            {
                if (Language.LanguageISOCode.Length > cst_LanguageISOCodeLength)
                {
                    result.AppendLine(SR.InvalidLanguageISOCode.Format(Language.LanguageISOCode));
                    result.StatusCode = StatusCode.Failed;
                }

                // The culture check still runs after a length failure, because that branch does
                // not return.
                if (CultureInfoHelper.IsSupported(Language.LanguageISOCode) == false)
                {
                    result.AppendLine(SR.UnsupportedLanguageISOCode.Format(Language.LanguageISOCode));
                    result.StatusCode = StatusCode.Failed;
                }
            }
        }
    }
}
