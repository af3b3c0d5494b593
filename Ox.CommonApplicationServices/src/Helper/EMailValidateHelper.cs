/*
 * Treats an address as valid exactly when System.Net.Mail.MailAddress accepts it, so a null, empty
 * or malformed input throws and is returned as false.
 */
using System;
using System.Net.Mail;  // Needed for MailAddress class

namespace Ox.CommonApplicationServices.Helper
{
    public static class EmailValidateHelper
    {
        public static bool IsValidEMailAddress(string email)
        {
            try
            {
                MailAddress address = new MailAddress(email);

            }
            catch (Exception ex)
            {
                string str = ex.Message;
                return false;
            }
            return true;
        }

    }
}
