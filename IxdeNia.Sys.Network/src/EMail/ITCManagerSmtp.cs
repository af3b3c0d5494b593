/*
 * Reads SMTP server settings from configuration (host, port, credentials and two flags) and builds
 * System.Net.Mail.SmtpClient objects from them. Client either returns one cached client or builds
 * a new one on every read, depending on IsPersistant, and NewSmtp copies the settings as they are
 * at build time. The static property collection is protected so that a subclass can add its own
 * properties to it.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using System.Net.Mail;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Config.Helper;

namespace IxdeNia.Sys.Network.EMail
{
    public class ITCManagerSmtp : ITCConfigurationElement, IITCManagerSmtpClient
    {
        private const string cst_PORT = "PORT";
        private const string cst_HOST = "HOST";
        private const string cst_IsPersistant = "IsPersistant";
        private const string cst_UseDefaultCredentials = "UseDefaultCredentials";
        private const string cst_Credentials = "Credentials";

        /// <summary>
        /// Host is required and must be non-empty after trimming; Port defaults to 0, which NewSmtp
        /// reads as keeping the SmtpClient default port.
        /// </summary>
        private static readonly ConfigurationProperty p_Host = new ConfigurationProperty(cst_HOST, typeof(string), "*", StdValidatorsAndConvertersUtils.WhiteSpaceTrimStringConverter, StdValidatorsAndConvertersUtils.NonEmptyStringValidator, ConfigurationPropertyOptions.IsRequired);
        private static readonly ConfigurationProperty p_Port = new ConfigurationProperty(cst_PORT, typeof(int), 0, StdValidatorsAndConvertersUtils.Integer32Converter, StdValidatorsAndConvertersUtils.PositiveIntegerValidator, ConfigurationPropertyOptions.None);
        /// <summary>
        /// Credentials is a nested element with its own UserName and Password attributes.
        /// </summary>
        private static readonly ConfigurationProperty p_Credentials = new ConfigurationProperty(cst_Credentials, typeof(ITCSmtpClientCredentials), null, ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty p_IsPersistant = new ConfigurationProperty(cst_IsPersistant, typeof(bool), false, StdValidatorsAndConvertersUtils.BooleanConverter, null, ConfigurationPropertyOptions.None);
        private static readonly ConfigurationProperty p_UseDefaultCredentials = new ConfigurationProperty(cst_UseDefaultCredentials, typeof(bool), false, StdValidatorsAndConvertersUtils.BooleanConverter, null, ConfigurationPropertyOptions.None);

        /// <summary>
        /// One collection is shared by this type and every subclass; ITCManagerSmtpElement adds its
        /// Name property to this same instance.
        /// </summary>
        protected static ConfigurationPropertyCollection _properties;

        static ITCManagerSmtp()
        {
            _properties = initITCManagerSmtpElement();
        }

        private static ConfigurationPropertyCollection initITCManagerSmtpElement()
        {
            return new ConfigurationPropertyCollection() { p_Host, p_Port, p_IsPersistant,p_UseDefaultCredentials, p_Credentials };
        }


        protected sealed override ConfigurationPropertyCollection Properties => _properties;

        /// <summary>
        /// Per-instance lock object, also handed out as SyncRoot through IITCSyncClasse.
        /// </summary>
        private object syncRoot = new object();

        private SmtpClient client = null;
        /// <summary>
        /// Settings are read when the client is built, so later changes to Host, Port or the
        /// credentials do not reach a client that Client has already cached.
        /// </summary>
        private SmtpClient NewSmtp()
        {
            SmtpClient res = new SmtpClient(Host);
            if (Port != 0)
                res.Port = Port;
            res.UseDefaultCredentials = UseDefaultCredentials;
            // The credentials are set only when default credentials are off and a Credentials
            // element is present; in that case a NetworkCredential is built from its UserName and
            // Password.
            if (!res.UseDefaultCredentials && Credentials != null)
                res.Credentials = Credentials.Credentials;
            return res;
        }

        public SmtpClient Client
        {
            get
            {
                SmtpClient res = null;
                // With IsPersistant on, the first read creates the client and later reads return
                // that same object; with it off, every read returns a new SmtpClient and this
                // class keeps no reference to it.
                if (IsPersistant)
                {
                    if (client == null)
                    {
                        lock (syncRoot)
                        {
                            client = NewSmtp();
                        }
                    }
                    res = client;
                }
                else
                {
                    res = NewSmtp();
                }
                return res;
            }
        }
        object IITCSyncClasse.SyncRoot => syncRoot;
        /// <summary>
        /// Reports synchronized unconditionally; callers that lock on SyncRoot use the same lock
        /// object as the Client getter.
        /// </summary>
        bool IITCSyncClasse.IsSynchronized => true;
        IITCSmtpClientCredentials IITCManagerSmtpClient.Credentials => Credentials;

        /// <summary>
        /// A configured value such as 587 is copied to the client, while 0 leaves the SmtpClient
        /// default in place.
        /// </summary>
        [ConfigurationProperty(cst_PORT, IsRequired = false, DefaultValue = 0)]
        [IntegerValidator(MaxValue = Int32.MaxValue, MinValue = 0)]
        public int Port
        {
            set
            {
                base[p_Port] = value;
            }
            get
            {
                return (int)base[p_Port];
            }
        }

        [ConfigurationProperty(cst_HOST, IsRequired = true, DefaultValue = "*")]
        [TypeConverter(typeof(WhiteSpaceTrimStringConverter))]
        public string Host
        {
            set
            {
                base[p_Host] = value;
            }
            get
            {
                return (string)base[p_Host];
            }
        }

        [ConfigurationProperty(cst_IsPersistant, IsRequired = false, IsKey = false, DefaultValue = false)]
        [TypeConverter(typeof(BooleanConverter))]
        public bool IsPersistant
        {
            set
            {
                base[p_IsPersistant] = value;
            }
            get
            {
                return (bool)base[p_IsPersistant];
            }
        }

        [ConfigurationProperty(cst_UseDefaultCredentials, IsRequired = false, IsKey = false, DefaultValue = false)]
        [TypeConverter(typeof(BooleanConverter))]
        public bool UseDefaultCredentials
        {
            set
            {
                base[p_UseDefaultCredentials] = value;
            }
            get
            {
                return (bool)base[p_UseDefaultCredentials];
            }
        }

        /// <summary>
        /// NewSmtp uses this only when UseDefaultCredentials is false.
        /// </summary>
        [ConfigurationProperty(cst_Credentials, IsRequired = false, IsKey = false, DefaultValue = null)]
        public ITCSmtpClientCredentials Credentials
        {
            set
            {
                base[p_Credentials] = value;
            }
            get
            {
                return (ITCSmtpClientCredentials)base[p_Credentials];
            }
        }

    }
}
