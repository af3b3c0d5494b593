/*
 * Lists the field names of an SMS queue entry as string constants equal to their identifiers.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class SMSQueueFieldsName
    {
        public const string Priority = "Priority";
        public const string Sender = "Sender";
        public const string ServiceName = "ServiceName";
        /// <summary>
        /// Receivers and ReceiverCount are separate keys. This class holds only their names, so
        /// nothing here keeps the count in line with the list.
        /// </summary>
        public const string Receivers = "Receivers";
        public const string ReceiverCount = "ReceiverCount";
        public const string Message = "Message";
        public const string SMSType = "SMSType";
        public const string DateToSend = "DateToSend";
        public const string CountryID = "CountryID";
    }
}
