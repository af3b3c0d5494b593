/*
 * Validator for type-name strings. It checks the length against a minimum and a maximum, then
 * checks the format with RegexUtils.IsFullNameTypeValide, throwing a distinct exception for each
 * kind of failure.
 */
using System;
using System.Configuration;
using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// Implémente le validateur de nom de type.
    /// </summary>
    public sealed class ITCTypeNameValidator : ITCConfigurationValidatorBase
    {
        private const string cst_MessageErreur_LongueurInvalide = "Longueur de la chaine invalide (MinLength : {0} ; MaxLength : {1})";
        private const string cst_MessageErreur_FormatChaineInvalide = "Chaine invalide : {0}.\rCaractères autorisés (alpha-numérique et .)";

        private int minLength;
        private int maxLength;

        /// <summary>
        /// Sets only a minimum; the maximum becomes Int32.MaxValue, so no string is too long.
        /// </summary>
        public ITCTypeNameValidator(int minLength)
            : this(minLength, Int32.MaxValue)
        {
        }

        public ITCTypeNameValidator()
            : this(1, 255)
        {
        }

        public ITCTypeNameValidator(int minLength, int maxLength)
        {
            this.minLength = minLength;
            this.maxLength = maxLength;
        }

        public override bool CanValidate(Type type)
        {
            return type == typeof(string);
        }

        public override void Validate(object value)
        {
            // Null passes; a non-string value throws InvalidCastException at the cast.
            if (value != null)
            {
                // Length is checked before format, so "" with the default bounds 1..255 fails with
                // TypeNameValidatorLengthException, not the format exception.
                CheckLength((string)value);
                if (!RegexUtils.IsFullNameTypeValide((string)value))
                    throw new TypeNameValidatorInvalideException("Format nom type invalide!!");
            }
        }

        private void CheckLength(string in_value)
        {
            // Both bounds are inclusive: with the default bounds, length 255 passes and 256 fails.
            if (in_value.Length < minLength || in_value.Length > maxLength)
                throw new TypeNameValidatorLengthException(string.Format(cst_MessageErreur_LongueurInvalide, minLength, maxLength));
        }
    }
}
