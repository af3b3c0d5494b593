/*
 * Resolves configured mail settings by key into SMTP clients and prefilled messages. The static
 * constructor loads the configuration section once, and every lookup reads it. IsEnabled and
 * IsEnabledMailMessage return false when the section is missing, while the other methods assume it
 * exists. Each key lookup checks the section's own collection first and then the controller's
 * resolver, throwing if both give nothing. GetSmtpClientByEmailKey chains an email entry to the
 * SMTP client it names, and falls back to the default client when that name is empty.
 */
namespace IxdeNia.Sys.Network.EMail
{
    public static class ControlerSmtpClient
    {
        public const string ManagerSmtpClientSection = "ManagerSmtpClientSection";
        private const string STR_Key = "key";
        private const string STR_EmailKey = "emailKey";

        private static IITCManagerSmtpClientSection _ManagerSmtpClient;

        static ControlerSmtpClient()
        {
            _ManagerSmtpClient = init();
        }

        /// <summary>
        /// Reads and writes a static flag on ITCDefaultControlerManagerSmtpClient rather than the
        /// loaded section, so it is separate from IsEnabled.
        /// </summary>
        internal static bool Enabled
        {
            get
            {
                return ITCDefaultControlerManagerSmtpClient.Enabled;
            }
            set
            {
                ITCDefaultControlerManagerSmtpClient.Enabled = value;
            }
        }

        private static IITCManagerSmtpClientSection init()
        {
            // A null section stays null through the cast, but a section of another type throws
            // here and fails type initialization.
            return (IITCManagerSmtpClientSection)Utils.ConfigurationUtils.ActifConfigManager.GetApplicationSection(ManagerSmtpClientSection);
        }

        public static bool IsEnabled
        {
            get
            {
                // The null test short-circuits, so a missing section reads as disabled without
                // touching the controller.
                return (_ManagerSmtpClient != null) && _ManagerSmtpClient.Controler.IsEnabled(_ManagerSmtpClient);
            }
        }

        private static IITCManagerSmtpClientSection ManagerSmtpClient
        {
            get
            {
                return _ManagerSmtpClient;
            }
        }

        public static System.Net.Mail.SmtpClient GetDefaultSmtpClient()
        {
            // Any failure while reaching the default client is rethrown as ITCEmailException
            // naming the controller type, with the original failure as the inner exception.
            try
            {
                return ManagerSmtpClient.Controler.DefaultSmtpClient.Client;
            }
            catch (System.Exception e)
            {
                throw new ITCEmailException("DefaultSmtpClient to " + ManagerSmtpClient.TypeOfControler.FullName, e);
            }
        }

        public static IITCManagerSmtpClient GetManagerSmtpClient(string key)
        {
            if (Utils.STRUtils.IsNullOrEmpty(key))
            {
                throw new ITCArgNullException(STR_Key);
            }
            // Entries found in the section are returned as they are; only resolver results have
            // their Client checked below.
            IITCManagerSmtpClient client = ManagerSmtpClient.ManagerSmtpClient.GetElementByKey(key);
            if (client != null)
            {
                return client;
            }
            client = _ManagerSmtpClient.Controler.ManagerEmailClientResolve(key);
            if (client != null)
            {
                if (client.Client != null)
                {
                    return client;
                }
                // A resolved entry without a client is a distinct error from an unknown key, which
                // throws below.
                throw new ITCSmtpClientNotDefinedException(key);
            }
            throw new ITCNotFoundManagerEmailClientException(key);
        }

        public static IITCEMailElement GetEmailElement(string key)
        {
            if (Utils.STRUtils.IsNullOrEmpty(key))
            {
                throw new ITCArgNullException(STR_Key);
            }
            IITCEMailElement email = ManagerSmtpClient.EMails.GetElementByKey(key);
            if (email != null)
            {
                return email;
            }
            // Fallback for keys absent from the section's EMails collection.
            email = _ManagerSmtpClient.Controler.EMailElementResolve(key);
            if (email != null)
            {
                return email;
            }
            throw new ITCNotFoundManagerEmailClientException(key);
        }

        public static System.Net.Mail.SmtpClient GetSmtpClient(string key)
        {
            if (Utils.STRUtils.IsNullOrEmpty(key))
            {
                throw new ITCArgNullException(STR_Key);
            }
            return GetManagerSmtpClient(key).Client;
        }

        public static string GetNameManagerSmtpClient(string emailKey)
        {
            if (Utils.STRUtils.IsNullOrEmpty(emailKey))
            {
                throw new ITCArgNullException(STR_EmailKey);
            }
            // May be empty; GetSmtpClientByEmailKey treats an empty name as the default client.
            return GetEmailElement(emailKey).SmtpClient;
        }

        public static System.Net.Mail.SmtpClient GetSmtpClientByEmailKey(string emailKey)
        {
            // Example: an entry naming 'relay1' goes through GetSmtpClient('relay1'), while an
            // entry with an empty name returns the default client.
            string clientKey = GetNameManagerSmtpClient(emailKey);
            // 01/09/2014 test si vide --> client smtp par defaut?,
            if (Utils.STRUtils.IsNullOrEmpty(clientKey))
            {
                return GetDefaultSmtpClient();
            }
            return GetSmtpClient(clientKey);
        }

        public static bool IsEnabledMailMessage(string key)
        {
            if (_ManagerSmtpClient == null)
            {
                // This check comes before the key check, so with no section a null or empty key
                // returns false instead of throwing; an unknown key throws from GetEmailElement.
                return false;
            }
            if (Utils.STRUtils.IsNullOrEmpty(key))
            {
                throw new ITCArgNullException(STR_Key);
            }
            IITCEMailElement email;
            email = GetEmailElement(key);
            return _ManagerSmtpClient.Controler.IsEnabled(_ManagerSmtpClient, email);
        }

        public static System.Net.Mail.MailMessage GetMailMessage(string key)
        {
            if (Utils.STRUtils.IsNullOrEmpty(key))
            {
                throw new ITCArgNullException(STR_Key);
            }
            IITCEMailElement element;
            element = GetEmailElement(key);
            // Only From, To, Bcc, ReplyTo and Subject come from configuration; the body and CC are
            // left to the caller, who owns the message and must dispose it.
            System.Net.Mail.MailMessage result = new System.Net.Mail.MailMessage();
            result.From = element.From;
            System.Net.Mail.MailAddress[] items = element.To;
            if (Utils.CollectionUtils.IsElementArray(items))
            {
                foreach (System.Net.Mail.MailAddress address in items)
                {
                    result.To.Add(address);
                }
            }
            if (Utils.CollectionUtils.IsElementArray(element.Bcc))
            {
                foreach (System.Net.Mail.MailAddress address in element.Bcc)
                {
                    result.Bcc.Add(address);
                }
            }
            // ReplyTo is optional; Mono's MailMessage refuses a null one.
            if (element.ReplyTo != null)
            {
                result.ReplyTo = element.ReplyTo;
            }
            result.Subject = element.Subject;
            return result;
        }
    }
}
