using System.Configuration;
using System.Text.RegularExpressions;

using IxdeNia.Sys.Config;

namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    /// <summary>
    /// Attribut de définition d'une expression rationnelle de validation d'une propriété
    /// </summary>
    public sealed class RegExValidatorAttribute : ITCConfigurationValidatorAttribute
    {
        /// <summary>
        /// The pattern is stored as given and is not compiled here, so a malformed pattern only
        /// fails when the validator first runs.
        /// </summary>
        private string _Pattern;
        private RegexOptions options;

        /// <summary>
        /// Liste des options de définition des règles de validation.
        /// </summary>
        public RegexOptions Options
        { get { return options; } }

        /// <summary>
        /// Alias de <see cref="ITCRegExValidator.Pattern"/>
        /// </summary>
        /// <seealso cref="ITCRegExValidator.Pattern"/>
        public string Pattern
        { get { return _Pattern; } }

        /// <summary>
        /// crée une instance de type <see cref="ITCRegExValidator"/> optimisant la validation
        /// d'une propriété.
        /// </summary>
        public override ConfigurationValidatorBase ValidatorInstance
        {
            // A new validator is built on every read, each holding this attribute's pattern and
            // options, so no validator state is shared between reads.
            get { return new ITCRegExValidator(_Pattern, options); }
        }

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="RegExValidatorAttribute"/>.
        /// </summary>
        /// <param name="pattern">le modèle e chaine de caractère qui servira de réference pour la validation.</param>
        public RegExValidatorAttribute(string pattern): this(pattern, RegexOptions.None) { }

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="RegExValidatorAttribute"/>.
        /// </summary>
        /// <param name="pattern">le modèle e chaine de caractère qui servira de réference pour la validation.</param>
        /// <param name="options">liste des options de définition des règles de validation.</param>
        public RegExValidatorAttribute(string pattern, RegexOptions options)
        {
            // The single-argument constructor passes RegexOptions.None, so matching is
            // case-sensitive unless options are given.
            _Pattern = pattern;
            this.options = options;
        }
    }
}
