/*
 * Lists the field names of an order progress-state log entry as string constants, each equal to
 * its identifier. ProgressStateID and Comment hold the same strings as the members of the same
 * name in OrderFieldsName. The same text can therefore mean a log field or an order field
 * depending on which record it is applied to.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class OrderProgressStateLogsFieldsName
    {
        public const string ProgressStateID = "ProgressStateID";
        public const string ProgressStateCode = "ProgressStateCode";
        public const string Publish = "Publish";
        public const string SendEmail = "SendEmail";
        public const string UpdateOrder = "UpdateOrder";
        public const string LockOrder = "LockOrder";
        /// <summary>
        /// The replace keys come as five numbered names (ReplaceFieldName1 to 5) and five numbered
        /// values (ReplaceFieldValue1 to 5), with the number at the end of each.
        /// </summary>
        public const string ReplaceFieldName1 = "ReplaceFieldName1";
        public const string ReplaceFieldName2 = "ReplaceFieldName2";
        public const string ReplaceFieldName3 = "ReplaceFieldName3";
        public const string ReplaceFieldName4 = "ReplaceFieldName4";
        public const string ReplaceFieldName5 = "ReplaceFieldName5";
        public const string ReplaceFieldValue1 = "ReplaceFieldValue1";
        public const string ReplaceFieldValue2 = "ReplaceFieldValue2";
        public const string ReplaceFieldValue3 = "ReplaceFieldValue3";
        public const string ReplaceFieldValue4 = "ReplaceFieldValue4";
        public const string ReplaceFieldValue5 = "ReplaceFieldValue5";
        public const string DocumentNumber = "DocumentNumber";
        /// <summary>
        /// RulesOrder, AttachedFileName and DocumentNumber are plain keys and carry no ordering or
        /// file logic themselves.
        /// </summary>
        public const string RulesOrder = "RulesOrder";
        public const string AttachedFileName = "AttachedFileName";
        public const string Comment = "Comment";
        public const string Date = "Date";
        public const string OrderProgressStatesLogID = "OrderProgressStatesLogID";
        public const string SendSMS = "SendSMS";
    }
}
