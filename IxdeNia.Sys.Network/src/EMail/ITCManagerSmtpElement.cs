/*
 * A named SMTP client entry: the ITCManagerSmtp settings plus a required, trimmed Name that serves
 * as the key in ITCManagerSmtpElementollection.
 */
using System.Configuration;
using System.ComponentModel;
using System.Net.Mail;
using IxdeNia.Sys.Config.Helper;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class ITCManagerSmtpElement : ITCManagerSmtp, IITCManagerSmtpElement
    {

        private const string cst_Name = "Name";
        private static readonly ConfigurationProperty p_Name = initp_Name();

        private static ConfigurationProperty initp_Name()
        {
            // Reading _properties first runs the ITCManagerSmtp static constructor, so the
            // collection already exists when Add is called; adding to it makes Name part of the
            // property set that every ITCManagerSmtp instance reports.
            ConfigurationProperty res = new ConfigurationProperty(cst_Name, typeof(string), "*", StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter, StdValidatorsAndConvertersUtils.NonEmptyStringValidator, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
            _properties.Add(res);
            return res;
        }

        [ConfigurationProperty(cst_Name, IsRequired = true, IsKey = true, DefaultValue = "*")]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        [StringValidator(MinLength = 1)]
        public string Name
        {
            set
            {
                base[p_Name] = value;
            }
            get
            {
                return (string)base[p_Name];
            }
        }
    }
}
