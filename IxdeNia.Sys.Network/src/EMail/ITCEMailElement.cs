/*
 * Describes one named e-mail template read from configuration: sender, recipients, optional blind
 * copies and reply-to, subject, an on/off switch and the name of an SMTP client entry. Each value
 * is stored by the base configuration element and reached through a static ConfigurationProperty,
 * so the public properties only cast what the base indexer returns. The two shared converters turn
 * address text into MailAddress objects while the configuration is parsed.
 */
using System.Configuration;
using System.ComponentModel;
using System.Net.Mail;
using IxdeNia.Sys.Config.Helper;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class ITCEMailElement : IxdeNia.Sys.Config.ITCConfigurationElement, IITCEMailElement, IITCManagerEmailElement
    {
        /// <summary>
        /// Enabled defaults to true, so an entry without the attribute counts as switched on.
        /// </summary>
        private static readonly ConfigurationProperty p_Enabled= new ConfigurationProperty(cst_Enabled, typeof(bool), true, StdValidatorsAndConvertersUtils.BooleanConverter, null, ConfigurationPropertyOptions.None);
        private const string cst_Enabled = "Enabled";

        /// <summary>
        /// These constants are the attribute names in the configuration file; they are internal so
        /// other types in the assembly can use the same keys.
        /// </summary>
        internal const string cst_Name = "Name";
        internal const string cst_NameManagerSmtp = "SmtpClient";
        internal const string cst_From = "FROM";
        internal const string cst_To = "TO";
        internal const string cst_Subject = "Subject";
        internal const string cst_ReplyTo = "ReplyTo";
        internal const string cst_Bcc = "Bcc";

        /// <summary>
        /// One converter of each kind is shared by every property that parses a single address or a
        /// list of addresses.
        /// </summary>
        private static System.Configuration.ConfigurationConverterBase _MailAdressConverter = new MailAdressConverter();
        private static System.Configuration.ConfigurationConverterBase _MailAdressArrayConverter = new MailAdressArrayConverter();
        /// <summary>
        /// Name is required and is the key the collection uses to tell entries apart; whitespace is
        /// trimmed before the non-empty check runs.
        /// </summary>
        private static ConfigurationProperty p_Name=new ConfigurationProperty(cst_Name, typeof(string), "*",StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter, StdValidatorsAndConvertersUtils.NonEmptyStringValidator, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
        /// <summary>
        /// FROM and TO are required and have a null default; TO and Bcc go through the array
        /// converter and so accept several addresses.
        /// </summary>
        private static ConfigurationProperty p_From=new ConfigurationProperty(cst_From, typeof(MailAddress), null, _MailAdressConverter, null, ConfigurationPropertyOptions.IsRequired);
        private static ConfigurationProperty p_To=new ConfigurationProperty(cst_To, typeof(MailAddress[]), null, _MailAdressArrayConverter, null, ConfigurationPropertyOptions.IsRequired);
        private static ConfigurationProperty p_Bcc=new ConfigurationProperty(cst_Bcc, typeof(MailAddress[]), null, _MailAdressArrayConverter, null, ConfigurationPropertyOptions.None);
        private static ConfigurationProperty p_ReplyTo=new ConfigurationProperty(cst_ReplyTo, typeof(MailAddress), null, _MailAdressConverter, null, ConfigurationPropertyOptions.None);
        private static ConfigurationProperty p_Subject=new ConfigurationProperty(cst_Subject, typeof(string), null, StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter, null, ConfigurationPropertyOptions.None);
        private static ConfigurationProperty p_NameManagerSmtp = new ConfigurationProperty(cst_NameManagerSmtp, typeof(string), null, StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter, null, ConfigurationPropertyOptions.None);

        /// <summary>
        /// Static initializers run in textual order, so this must stay below the p_ fields; placed
        /// above them it would collect fields that are still null.
        /// </summary>
        private static ConfigurationPropertyCollection _properties=InitITCEMailElement();

        private static ConfigurationPropertyCollection InitITCEMailElement()
        {
            return new ConfigurationPropertyCollection() { p_Name, p_From, p_ReplyTo, p_To, p_Bcc, p_Subject,p_NameManagerSmtp, p_Enabled };
        }

        /// <summary>
        /// Returning this fixed collection makes these ConfigurationProperty objects the ones the
        /// configuration system reads and writes for this element.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties => _properties;

        [ConfigurationProperty(cst_Enabled, IsRequired = false, IsKey = false, DefaultValue = true)]
        [TypeConverter(typeof(BooleanConverter))]
        public bool Enabled
        {
            set
            {
                base[p_Enabled] = value;
            }
            get
            {
                return (bool)base[p_Enabled];
            }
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
        [ConfigurationProperty(cst_From, IsRequired = true, IsKey = false, DefaultValue = null)]
        public MailAddress From
        {
            set
            {
                base[p_From] = value;
            }
            get
            {
                // With no FROM value set, this returns null, the property's default.
                return (MailAddress)base[p_From];
            }
        }

        [ConfigurationProperty(cst_ReplyTo, IsRequired = false, IsKey = false, DefaultValue = null)]
        public MailAddress ReplyTo
        {
            set
            {
                base[p_ReplyTo] = value;
            }
            get
            {
                return (MailAddress)base[p_ReplyTo];
            }
        }
        [ConfigurationProperty(cst_To, IsRequired = true, IsKey = false, DefaultValue = null)]
        public MailAddress[] To
        {
            set
            {
                base[p_To] = value;
            }
            get
            {
                // Returns the array built by the array converter, or null when no TO value is set.
                return (MailAddress[])base[p_To];
            }
        }
        [ConfigurationProperty(cst_Bcc, IsRequired = false, IsKey = false, DefaultValue = null)]
        public MailAddress[] Bcc
        {
            set
            {
                base[p_Bcc] = value;
            }
            get
            {
                return (MailAddress[])base[p_Bcc];
            }
        }
        [ConfigurationProperty(cst_Subject, IsRequired =false , IsKey = false, DefaultValue = "")]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        public string Subject
        {
            set
            {
                base[p_Subject] = value;
            }
            get
            {
                // The ConfigurationProperty for Subject has a null default, so a missing attribute
                // reads as null here.
                return (string)base[p_Subject];
            }
        }
        [ConfigurationProperty(cst_NameManagerSmtp, IsRequired = false, IsKey = false, DefaultValue = "")]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        public string SmtpClient
        {
            set
            {
                base[p_NameManagerSmtp] = value;
            }
            get
            {
                // Holds only the trimmed name; this class does no lookup with it.
                return (string)base[p_NameManagerSmtp];
            }
        }
    }
}
