/*
 * Nested configuration element holding a user name and password for SMTP authentication, turned
 * into a NetworkCredential on demand. Both attributes are required and trimmed, and each is
 * rejected if it is empty after trimming.
 */
using System.Configuration;
using System.ComponentModel;
using System.Net;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class ITCSmtpClientCredentials : ITCConfigurationElement, IITCSmtpClientCredentials
    {
        internal const string cst_UserName = "UserName";
        internal const string cst_Password = "Password";

        private static readonly ConfigurationProperty p_UserName = new ConfigurationProperty(cst_UserName, typeof(string), "*", StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter, StdValidatorsAndConvertersUtils.NonEmptyStringValidator, ConfigurationPropertyOptions.IsRequired);
        private static readonly ConfigurationProperty p_Password = new ConfigurationProperty(cst_Password, typeof(string), "*", StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter,StdValidatorsAndConvertersUtils.NonEmptyStringValidator, ConfigurationPropertyOptions.IsRequired);

        /// <summary>
        /// Declared after p_Password and p_UserName because static initializers run in textual
        /// order; if it came first, it would collect fields that are still null.
        /// </summary>
        private static ConfigurationPropertyCollection _properties = InitITCSmtpClientCredentials();

        private static ConfigurationPropertyCollection InitITCSmtpClientCredentials()
        {
            return new ConfigurationPropertyCollection() { p_Password, p_UserName };
        }

        protected override ConfigurationPropertyCollection Properties => _properties;

        /// <summary>
        /// The same "*" that is passed as the default to the p_ fields, kept as a constant because
        /// attribute arguments must be constants.
        /// </summary>
        private const string STR_All = "*";

        [ConfigurationProperty(cst_Password, IsRequired = true, DefaultValue = STR_All)]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        [StringValidator(MinLength = 1)]
        public string Password
        {
            set
            {
                base[p_Password] = value;
            }
            get
            {
                return (string)base[p_Password];
            }
        }

        [ConfigurationProperty(cst_UserName, IsRequired = true, DefaultValue = STR_All)]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        [StringValidator(MinLength = 1)]
        public string UserName
        {
            set
            {
                base[p_UserName] = value;
            }
            get
            {
                return (string)base[p_UserName];
            }
        }

        /// <summary>
        /// Builds a new NetworkCredential on each read from the current UserName and Password, so a
        /// change to either reaches the next SmtpClient that NewSmtp creates; no domain is passed.
        /// </summary>
        public ICredentialsByHost Credentials => new NetworkCredential(UserName, Password);
    }
}
