/*
 * Static entry point for sending configured mail and converting addresses. Every SendMail overload
 * ends in the key, subject and body version. That version builds the message from configuration,
 * attaches the body and sends it with the client tied to the key. The Enabled flag and
 * ManagerMailIsEnable come from ControlerSmtpClient's two separate checks.
 */
using IxdeNia.Sys.Utils;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;

namespace IxdeNia.Sys.Network.EMail
{
    public static class EMailHelper
    {
        private const char CHAR_Constant = ';';
        private const string STR_MailIsNotValidIndex = "mail is not valid : {0}, index : {1}";
        private const string STR_AddressIsEmpty = "address is empty";
        private const string STR_Message = "message";
        private const string STR_ArrayAddressIsEmpty = "arrayAddress is empty";

        public static bool Enabled
        {
            get
            {
                return ControlerSmtpClient.Enabled;
            }
            set
            {
                ControlerSmtpClient.Enabled = value;
            }
        }

        public static string MailAdressArrayToString(params MailAddress[] arrayAddress)
        {
            return STRUtils.ArrayStringToString(MailAdressArrayToStringArray(arrayAddress), CHAR_Constant);
        }

        public static string[] MailAdressArrayToStringArray(params MailAddress[] arrayAddress)
        {
            if (CollectionUtils.IsElementArray(arrayAddress))
            {
                List<string> result = new List<string>(arrayAddress.Length);
                foreach (MailAddress address in arrayAddress)
                {
                    result.Add(address.Address);
                }
                return result.ToArray();
            }
            // Reached when CollectionUtils.IsElementArray rejects the array.
            throw new ITCArgumentException(STR_ArrayAddressIsEmpty);
        }

        public static MailAddress[] ArrayStringToMailAdress(params string[] address)
        {
            if (CollectionUtils.IsElementArray(address))
            {
                MailAddress[] result = new MailAddress[address.Length];
                for (int i = 0; i < address.Length; i++)
                {
                    string mail = address[i];
                    if (RegexUtils.IsValidEMailAddress(mail))
                    {
                        result[i] = new MailAddress(mail);
                    }
                    else
                    {
                        throw new ITCMailAdressConverterException(string.Format(STR_MailIsNotValidIndex, mail, i));
                    }
                }
                return result;
            }
            throw new ITCArgumentException(STR_AddressIsEmpty);
        }

        public static FluxDataMail StringToFluxDataMail(string message)
        {
            return new StringDataMail(message);
        }

        public static FluxDataMail StringToFluxDataMail(string message, Encoding encoding)
        {
            return new StringDataMail(message, encoding);
        }

        public static void SendMail(string key, FluxDataMail message)
        {
            SendMail(key, null, message);
        }

        public static void SendMail(string key, string message)
        {
            SendMail(key, null, message);
        }

        public static void SendMail(string key, string subject, string message)
        {
            // A plain string becomes a UTF-8 text/plain body, which is disposed once sending ends.
            using (FluxDataMail data = StringToFluxDataMail(message))
            {
                SendMail(key, subject, data);
            }
        }

        public static void SendMail(string key, string subject, FluxDataMail message)
        {
            // A disabled entry returns silently before the null message check, so a null body is
            // only rejected for enabled keys.
            if (!ControlerSmtpClient.IsEnabledMailMessage(key))
            {
                return;
            }
            if (message == null)
            {
                throw new ITCArgNullException(STR_Message);
            }
            // Built outside the try: if the configuration lookup fails, there is nothing yet to
            // dispose.
            MailMessage mail = ControlerSmtpClient.GetMailMessage(key);
            try
            {
                // A null or empty subject keeps the configured one.
                if (!STRUtils.IsNullOrEmpty(subject))
                {
                    mail.Subject = subject;
                }
                SmtpClient client = ControlerSmtpClient.GetSmtpClientByEmailKey(key);
                // Adds the body as an alternate view and sets its encoding before the send.
                message.SetBodyMessage(mail);
                client.Send(mail);
            }
            finally
            {
                mail.Dispose();
            }
        }

        public static bool ManagerMailIsEnable
        {
            get
            {
                // True only when the section loaded and its controller reports it enabled.
                return ControlerSmtpClient.IsEnabled;
            }
        }
    }
}
