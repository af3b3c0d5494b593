/*
 * Lists the keys for email template records: name, language ID, type, sender, subject, header,
 * footer, task state, BCC, body and an AdvancedEditing key. EMailFrom and EmailBcc use different
 * capitalisation, and their values keep it.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class EMailTemplatesFieldsName
    {
        public const String Name = "Name";
        public const String LangID = "LangID";
        public const String Type = "Type";
        public const String EMailFrom = "EMailFrom";
        public const String Subject = "Subject";
        public const String Header = "Header";
        public const String Footer = "Footer";
        public const String TaskState = "TaskState";
        public const String EmailBcc = "EmailBcc";
        public const String EmailBody = "EmailBody";
        public const String AdvancedEditing = "AdvancedEditing";
    }
}
