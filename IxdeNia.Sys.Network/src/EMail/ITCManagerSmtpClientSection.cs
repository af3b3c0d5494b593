/*
 * Configuration section for the mail settings: a default collection of e-mail entries, a named
 * collection of SMTP client settings, one default SMTP client, an on/off switch and the type of a
 * controller object. The controller is created lazily from TypeOfControler and is given this
 * section, so it can read the rest of the section. Setting TypeOfControler frees the current
 * controller, so the next read builds one of the new type. The explicit interface members expose
 * the same objects under interface types.
 */
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils;
using System;
using System.Configuration;
using System.Reflection;

namespace IxdeNia.Sys.Network.EMail
{
    public sealed class ITCManagerSmtpClientSection : ITCConfigurationSection, IITCManagerSmtpClientSection
    {
        private const string cst_EmailElement = "";
        private const string cst_ManagerSmtpClient = "ManagerSmtpClient";
        private const string cst_DefaultSmtpClient= "DefaultSmtpClient";
        private const string cst_Enabled = "Enabled";
        private const string cst_TypeOfControler = "TypeOfControler";

        /// <summary>
        /// IsDefaultCollection lets e-mail entries appear directly inside the section element,
        /// without a wrapping collection element.
        /// </summary>
        private static readonly ConfigurationProperty p_EMailElementCollection=new ConfigurationProperty(cst_EmailElement, typeof(ITCEMailElementCollection), null, ConfigurationPropertyOptions.IsDefaultCollection);
        private static readonly ConfigurationProperty p_ManagerSmtpElementollection= new ConfigurationProperty(cst_ManagerSmtpClient, typeof(ITCManagerSmtpElementollection), null, ConfigurationPropertyOptions.None);
        /// <summary>
        /// The default client is typed as ITCManagerSmtp, not as the named element type used in the
        /// ManagerSmtpClient collection.
        /// </summary>
        private static readonly ConfigurationProperty p_DefaultSmtpClient=new ConfigurationProperty(cst_DefaultSmtpClient, typeof(ITCManagerSmtp), null, ConfigurationPropertyOptions.IsRequired);
        private static readonly ConfigurationProperty p_Enabled=new ConfigurationProperty(cst_Enabled, typeof(bool), true, Config.Helper.StdValidatorsAndConvertersUtils.BooleanConverter, null, ConfigurationPropertyOptions.None);
        /// <summary>
        /// When TypeOfControler is not configured, ITCDefaultControlerManagerSmtpClient is used;
        /// the converter turns the attribute's type name into a Type.
        /// </summary>
        private static readonly ConfigurationProperty p_TypeOfControler=new ConfigurationProperty(cst_TypeOfControler, typeof(Type), typeof(ITCDefaultControlerManagerSmtpClient), Config.Helper.StdValidatorsAndConvertersUtils.TypeOfConverter, null, ConfigurationPropertyOptions.None);

        private static ConfigurationPropertyCollection _properties = initITCManagerSmtpClientSection();



        private static ConfigurationPropertyCollection initITCManagerSmtpClientSection()
        {
            return new ConfigurationPropertyCollection() { p_EMailElementCollection, p_ManagerSmtpElementollection, p_DefaultSmtpClient,p_Enabled,  p_TypeOfControler };
        }


        /// <summary>
        /// Cached controller: null until Controler is first read, and null again after
        /// TypeOfControler is set.
        /// </summary>
        private IITCControlerManagerSmtpClient _Controler = null;


        [ConfigurationProperty(cst_TypeOfControler, IsRequired = false, IsKey = false, DefaultValue = typeof(ITCDefaultControlerManagerSmtpClient))]
        [System.ComponentModel.TypeConverter(typeof(ITCTypeNameConverter))]
        public Type TypeOfControler
        {
            set
            {
                // This uses the same lock object as the Controler getter; the old controller is
                // passed to ClassUtils.FreeObject before the field is cleared.
                lock (typeof(ITCManagerSmtpClientSection))
                {
                    base[p_TypeOfControler] = value;
                    ClassUtils.FreeObject(_Controler);
                    _Controler = null;
                }
            }
            get
            {
                return (Type)base[p_TypeOfControler];
            }
        }
        public IITCControlerManagerSmtpClient Controler
        {
            get
            {
                if (_Controler == null)
                {
                    lock (typeof(ITCManagerSmtpClientSection))
                    {
                        // ClassUtils.NewInstance receives an argument array holding this section,
                        // with binding flags that include non-public instance members; if the
                        // configured type does not implement IITCControlerManagerSmtpClient, the
                        // cast throws InvalidCastException.
                        _Controler = (IITCControlerManagerSmtpClient)ClassUtils.NewInstance(TypeOfControler, CollectionUtils.NewArray<IITCManagerSmtpClientSection>(this), BindingFlags.Instance| BindingFlags.Public| BindingFlags.NonPublic| BindingFlags.FlattenHierarchy);
                    }
                }
                return _Controler;
            }
        }
        [ConfigurationProperty(cst_Enabled, IsRequired = false, IsKey = false, DefaultValue = true)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.BooleanConverter))]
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
        [ConfigurationProperty(cst_EmailElement, IsDefaultCollection = true)]
        public ITCEMailElementCollection EMails => (ITCEMailElementCollection)base[p_EMailElementCollection];

        [ConfigurationProperty(cst_DefaultSmtpClient, IsRequired = false, DefaultValue = null)]
        public ITCManagerSmtp DefaultSmtpClient
        {
            set
            {
                base[p_DefaultSmtpClient] = value;
            }
            get
            {
                ITCManagerSmtp res = (ITCManagerSmtp)base[p_DefaultSmtpClient];
                return res;
            }
        }

        [ConfigurationProperty(cst_ManagerSmtpClient, IsRequired = false)]
        public ITCManagerSmtpElementollection ManagerSmtpClient => (ITCManagerSmtpElementollection)base[p_ManagerSmtpElementollection];

        IITCEMailElementCollection IITCManagerSmtpClientSection.EMails => EMails;

        IITCManagerSmtpElementollection IITCManagerSmtpClientSection.ManagerSmtpClient => ManagerSmtpClient;

        /// <summary>
        /// The setter casts, so assigning any IITCManagerSmtpClient that is not an ITCManagerSmtp
        /// throws InvalidCastException.
        /// </summary>
        IITCManagerSmtpClient IITCManagerSmtpClientSection.DefaultSmtpClient { get => DefaultSmtpClient; set => DefaultSmtpClient = (ITCManagerSmtp)value; }
    }
}
