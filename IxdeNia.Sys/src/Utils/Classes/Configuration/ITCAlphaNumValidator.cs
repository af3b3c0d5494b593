/*
 * Validator for string values that throws AlphaNumValidatorException when
 * RegexUtils.IsAlphaNumeric rejects the text.
 */
using System;
using System.Configuration;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public sealed class ITCAlphaNumValidator : ITCConfigurationValidatorBase
    {
        /// <summary>constructeur</summary>
        public ITCAlphaNumValidator()
            : base()
        {
        }

        public override bool CanValidate(Type type)
        {
            return type == typeof(string);
        }

        public override void Validate(object value)
        {
            // A non-string value throws InvalidCastException here; null and empty strings skip the
            // pattern check and pass.
            string stValue = (string)value;
            if (!STRUtils.IsNullOrEmpty(stValue))
            {
                if (!RegexUtils.IsAlphaNumeric(stValue))
                    throw new AlphaNumValidatorException( (string)value + " Format invalide (Alpha-Numéric autorisé)!");
            }
        }
    }
}
