/*
 * Collects string constants for one group of settings, each equal to its identifier. A run of five
 * numbered name keys, five numbered value keys and five numbered custom-field keys sits among the
 * other keys. Because these are const, the compiler copies each value into every calling assembly,
 * so a changed string reaches callers only after they are rebuilt.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class SageFRProgressStateSettingsFieldsName
    {
        // Fields   
        public const string ValnetiaProgressStatePublish = "ValnetiaProgressStatePublish";
        public const string ValnetiaProgressStateSendEmail = "ValnetiaProgressStateSendEmail";
        public const string ValnetiaProgressStateUpdateOrder = "ValnetiaProgressStateUpdateOrder";
        public const string SageDocumentTypeID = "SageDocumentTypeID";
        public const string SageDocumentTypeName = "SageDocumentTypeName";
        public const string SageDocumentStatusID = "SageDocumentStatusID";
        public const string SageDocumentOriginID = "SageDocumentOriginID";
        public const string SageDocumentStatusName = "SageDocumentStatusName";
        public const string ValnetiaProgressStateID = "ValnetiaProgressStateID";
        public const string ValnetiaProgressStateCode = "ValnetiaProgressStateCode";
        /// <summary>
        /// Suffixes run from 1 to 5 here and in the next group, and only the trailing digit changes
        /// within a group. So the group's prefix plus 3 gives the same string as its third
        /// constant.
        /// </summary>
        public const string ValnetiaCommentReplaceFieldName1 = "ValnetiaCommentReplaceFieldName1";
        public const string ValnetiaCommentReplaceFieldName2 = "ValnetiaCommentReplaceFieldName2";
        public const string ValnetiaCommentReplaceFieldName3 = "ValnetiaCommentReplaceFieldName3";
        public const string ValnetiaCommentReplaceFieldName4 = "ValnetiaCommentReplaceFieldName4";
        public const string ValnetiaCommentReplaceFieldName5 = "ValnetiaCommentReplaceFieldName5";
        public const string ValnetiaCommentReplaceFieldValue1 = "ValnetiaCommentReplaceFieldValue1";
        public const string ValnetiaCommentReplaceFieldValue2 = "ValnetiaCommentReplaceFieldValue2";
        public const string ValnetiaCommentReplaceFieldValue3 = "ValnetiaCommentReplaceFieldValue3";
        public const string ValnetiaCommentReplaceFieldValue4 = "ValnetiaCommentReplaceFieldValue4";
        public const string ValnetiaCommentReplaceFieldValue5 = "ValnetiaCommentReplaceFieldValue5";
        /// <summary>
        /// Another numbered set running from 1 to 5 with no sixth entry, so a caller counting past
        /// 5 builds a string that no constant here matches.
        /// </summary>
        public const string SageCustomField1 = "SageCustomField1";
        public const string SageCustomField2 = "SageCustomField2";
        public const string SageCustomField3 = "SageCustomField3";
        public const string SageCustomField4 = "SageCustomField4";
        public const string SageCustomField5 = "SageCustomField5";
        public const string ValnetiaLockOrder = "ValnetiaLockOrder";
        public const string ValnetiaProgressStateSendSMS = "ValnetiaProgressStateSendSMS";
    }
}
