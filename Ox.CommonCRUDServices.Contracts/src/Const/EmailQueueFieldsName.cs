/*
 * Lists the keys for a queued email: recipients, sender, subject, body and format, timing and sent
 * state, priority and importance, links, attachment and size. Each value equals its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class EmailQueueFieldsName
    {
        public const String EmailTo = "EmailTo";
        public const String EmailFrom = "EmailFrom";
        public const String EmailSubject = "EmailSubject";
        public const String EmailBody = "EmailBody";
        public const String EmailFormat = "EmailFormat";
        public const String EmailBcc = "EmailBcc";
        public const String SendDateTime = "SendDateTime";
        public const String Sent = "Sent";
        public const String Priority = "Priority";
        /// <summary>
        /// NewsletterID and EMailTaskID are two separate link keys on one queued email row.
        /// </summary>
        public const String NewsletterID = "NewsletterID";
        public const String EMailTaskID = "EMailTaskID";
        public const String Importance = "Importance";
        public const String Viewed = "Viewed";
        public const String Attachment = "Attachment";
        public const String EmailSize = "EmailSize";
    }
}
