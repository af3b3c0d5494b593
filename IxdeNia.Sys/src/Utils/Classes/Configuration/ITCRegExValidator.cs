using System;
using System.Configuration;
using System.Text.RegularExpressions;

using IxdeNia.Sys.Ressources;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// Définition d'un validateur de champ de configuration implémentant le test avec les expressions rationnelles.
    /// </summary>
    public sealed class ITCRegExValidator : ITCConfigurationValidatorBase
    {
        /// <summary>
        /// Pattern and options are fixed at construction; each call to Validate passes them to
        /// Regex.IsMatch.
        /// </summary>
        private string _Pattern;
        private RegexOptions options;

        /// <summary>
        /// Liste des options de définition des règles de validation.
        /// </summary>
        public RegexOptions Options
        { get { return options; } }

        /// <summary>
        /// Définition du modèle de validation.
        /// </summary>
        public string Pattern
        { get { return _Pattern; } }
        
        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="ITCRegExValidator"/>.
        /// </summary>
        /// <param name="pattern">le modèle de chaine de caractère afin de définir son contrat de validation.</param>
        public ITCRegExValidator(string pattern): this(pattern, RegexOptions.None) { }

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="ITCRegExValidator"/>.
        /// </summary>
        /// <param name="pattern">le modèle de chaine de caractère afin de définir son contrat de validation.</param>
        /// <param name="options">ciblage d'option pour restreindre le test</param>
        public ITCRegExValidator(string pattern, RegexOptions options)
        {
            // No check is made here that the pattern is a valid expression; a bad pattern throws
            // from Regex.IsMatch during Validate.
            _Pattern = pattern;
            this.options = options;
        }

         /// <summary>
        /// Identifie le type que valide le validateur.
        /// </summary>
        /// <param name="type">Le type à identifier.</param>
        /// <returns>Retourne false si le type est null. 
        /// Retourne true si le type est une string; 
        /// sinon Retourne false.</returns>
        public override bool CanValidate(Type type)
        { return type == typeof(string); }

        /// <summary>
        /// Validate si la valeur reçue correspond à l'expression rationnelle attendue
        /// </summary>
        /// <param name="value">valeur à tester</param>
        public override void Validate(object value)
        {
            // The cast accepts only a string or null; any other value type throws
            // InvalidCastException before any matching, which is why CanValidate admits only
            // string.
            string objTmp = (string)value;
            // Null and empty values skip the match and always pass, so the pattern cannot be used
            // to require a value.
            if (!objTmp.IsNullOrEmpty())
            {
                // IsMatch succeeds if the pattern matches anywhere in the value unless the pattern
                // is anchored; for example "[0-9]+" accepts "ab12", while "^[0-9]+$" rejects it.
                if (!Regex.IsMatch(objTmp, _Pattern, options))
                { throw new ITCRegExValidatorException(SR.ITCRegExValidator_InvalidString.Format(objTmp, this.Pattern)); }
            }
        }
    }
}
