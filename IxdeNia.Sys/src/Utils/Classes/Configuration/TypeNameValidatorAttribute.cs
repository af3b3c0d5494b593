/*
 * Validator attribute carrying length bounds for type-name strings. Each ValidatorInstance read
 * builds an ITCTypeNameValidator from the current MinLength and MaxLength.
 */
using System.Configuration;
using IxdeNia.Sys.Config;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public class TypeNameValidatorAttribute : ITCConfigurationValidatorAttribute
    {
        private int minLength;
        private int maxLength;

        public int MinLength
        {
            get { return this.minLength; }
            set { this.minLength = value; }
        }
        public int MaxLength
        {
            get { return this.maxLength; }
            set { this.maxLength = value; }
        }

        public override ConfigurationValidatorBase ValidatorInstance
        {
            get
            {
                return new ITCTypeNameValidator(MinLength, MaxLength);
            }
        }

        /// <summary>
        /// The defaults 1 and 255 match the parameterless ITCTypeNameValidator, so an empty string
        /// fails and strings of up to 255 characters pass.
        /// </summary>
        public TypeNameValidatorAttribute() :
            this(1,255)
        {
        }

        public TypeNameValidatorAttribute(int in_MinLength, int in_MaxLength)
        {
            this.minLength = in_MinLength;
            this.maxLength = in_MaxLength;
        }

    }
}
