/*
 * Lists the keys for order event definitions: localized names, comments and SMS comments, then a
 * code, action keys, a color and an event type. Each value equals its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderEventFieldsName
    {
        /// <summary>
        /// Names follow the localized layout: eight numbered NameL keys, then eight
        /// language-suffixed Name_ keys for FR, EN, ES, DE, IT, NL, CA and PT.
        /// </summary>
        public const String NameL0 = "NameL0";
        public const String NameL1 = "NameL1";
        public const String NameL2 = "NameL2";
        public const String NameL3 = "NameL3";
        public const String NameL4 = "NameL4";
        public const String NameL5 = "NameL5";
        public const String NameL6 = "NameL6";
        public const String NameL7 = "NameL7";
        public const String Name_FR = "Name_FR";
        public const String Name_EN = "Name_EN";
        public const String Name_ES = "Name_ES";
        public const String Name_DE = "Name_DE";
        public const String Name_IT = "Name_IT";
        public const String Name_NL = "Name_NL";
        public const String Name_CA = "Name_CA";
        public const String Name_PT = "Name_PT";
        /// <summary>
        /// Comments repeat that layout with eight CommentL keys and eight Comment_ keys.
        /// </summary>
        public const String CommentL0 = "CommentL0";
        public const String CommentL1 = "CommentL1";
        public const String CommentL2 = "CommentL2";
        public const String CommentL3 = "CommentL3";
        public const String CommentL4 = "CommentL4";
        public const String CommentL5 = "CommentL5";
        public const String CommentL6 = "CommentL6";
        public const String CommentL7 = "CommentL7";
        public const String Comment_FR = "Comment_FR";
        public const String Comment_EN = "Comment_EN";
        public const String Comment_ES = "Comment_ES";
        public const String Comment_DE = "Comment_DE";
        public const String Comment_IT = "Comment_IT";
        public const String Comment_NL = "Comment_NL";
        public const String Comment_CA = "Comment_CA";
        public const String Comment_PT = "Comment_PT";
        /// <summary>
        /// SMS comments repeat it again with eight CommentSMSL keys and eight CommentSMS_ keys, so
        /// a new language needs a key added in all three groups.
        /// </summary>
        public const String CommentSMSL0 = "CommentSMSL0";
        public const String CommentSMSL1 = "CommentSMSL1";
        public const String CommentSMSL2 = "CommentSMSL2";
        public const String CommentSMSL3 = "CommentSMSL3";
        public const String CommentSMSL4 = "CommentSMSL4";
        public const String CommentSMSL5 = "CommentSMSL5";
        public const String CommentSMSL6 = "CommentSMSL6";
        public const String CommentSMSL7 = "CommentSMSL7";
        public const String CommentSMS_FR = "CommentSMS_FR";
        public const String CommentSMS_EN = "CommentSMS_EN";
        public const String CommentSMS_ES = "CommentSMS_ES";
        public const String CommentSMS_DE = "CommentSMS_DE";
        public const String CommentSMS_IT = "CommentSMS_IT";
        public const String CommentSMS_NL = "CommentSMS_NL";
        public const String CommentSMS_CA = "CommentSMS_CA";
        public const String CommentSMS_PT = "CommentSMS_PT";
        /// <summary>
        /// Code, Publish, SendMail, UpdateOrders, CreateInvoice and SendSMS are separate keys.
        /// </summary>
        public const String Code = "Code";
        public const String Publish = "Publish";
        public const String SendMail = "SendMail";
        public const String UpdateOrders = "UpdateOrders";
        public const String CreateInvoice = "CreateInvoice";
        /// <summary>
        /// Color and EventType are separate keys on the event row.
        /// </summary>
        public const String Color = "Color";
        public const String EventType = "EventType";
        public const String SendSMS = "SendSMS";
    }
}
