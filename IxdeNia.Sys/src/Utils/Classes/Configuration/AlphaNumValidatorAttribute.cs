/*
 * Validator attribute whose ValidatorInstance returns a new ITCAlphaNumValidator on every read.
 */
using System.Configuration;
using IxdeNia.Sys.Config;
namespace IxdeNia.Sys.Utils.Classes.Configuration
{
    public class AlphaNumValidatorAttribute : ITCConfigurationValidatorAttribute
    {
        public override ConfigurationValidatorBase ValidatorInstance
        {
            get { return new ITCAlphaNumValidator(); }
        }
    }
}
