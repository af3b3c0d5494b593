/*
 * Holds one entry of the OrderProgressStatesHistory source. An entry has a progress state ID and
 * code, a date, Publish, SendEmail, SendSMS, UpdateOrder and LockOrder flags, five name/value
 * replacement pairs, a document number, a rules order and an attached file name. Its key, dates,
 * application ID and GUID come from BaseExternalData. Trigger handlers are declared to run before
 * queries on it, and CompareHash reduces most fields to one hashed string so that two entries can
 * be compared by a single value.
 */
using System;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Security;
using Ox.WinCRUDServices.Triggers;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// TriggerInfosData is registered Before updates and inserts, and TriggerCheckValnetiaData
    /// Before deletes, inserts, selects and updates. Inserts and updates therefore get two Before
    /// handlers each, while deletes and selects get only the check handler.
    /// </summary>
    [MapInfosOR("OrderProgressStatesHistory", Isolation = IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.MyAccessMode)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public class DataOrderProgressStatesHistory : BaseExternalData, IDataOrderProgressStatesHistory
    {
        /// <summary>
        /// Numeric state ID kept alongside ProgressStateCode; both are mapped and both feed
        /// CompareHash.
        /// </summary>
        [FieldMapping("ProgressStateID")]
        [ContratDataMemberCIL("ProgressStateID", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public int ProgressStateID
        {
            get;
            set;
        }

        [FieldMapping("ProgressStateCode")]
        [ContratDataMemberCIL("ProgressStateCode", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ProgressStateCode
        {
            get;
            set;
        }

        [FieldMapping("Publish")]
        [ContratDataMemberCIL("Publish", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public bool Publish
        {
            get;
            set;
        }

        /// <summary>
        /// Non-nullable, so a Date that was never set reads as DateTime.MinValue, and that value
        /// still goes into CompareHash.
        /// </summary>
        [FieldMapping("Date")]
        [ContratDataMemberCIL("Date", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public DateTime Date
        {
            get;
            set;
        }

        [FieldMapping("SendEmail")]
        [ContratDataMemberCIL("SendEmail", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public bool SendEmail
        {
            get;
            set;
        }

        [FieldMapping("UpdateOrder")]
        [ContratDataMemberCIL("UpdateOrder", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public bool UpdateOrder
        {
            get;
            set;
        }

        /// <summary>
        /// The ReplaceFieldName1 to 5 properties pair with ReplaceFieldValue1 to 5 by their
        /// trailing number. Each is an unconstrained string that may be null.
        /// </summary>
        [FieldMapping("ReplaceFieldName1")]
        [ContratDataMemberCIL("ReplaceFieldName1", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldName1
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldName2")]
        [ContratDataMemberCIL("ReplaceFieldName2", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldName2
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldName3")]
        [ContratDataMemberCIL("ReplaceFieldName3", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldName3
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldName4")]
        [ContratDataMemberCIL("ReplaceFieldName4", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldName4
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldName5")]
        [ContratDataMemberCIL("ReplaceFieldName5", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldName5
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldValue1")]
        [ContratDataMemberCIL("ReplaceFieldValue1", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldValue1
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldValue2")]
        [ContratDataMemberCIL("ReplaceFieldValue2", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldValue2
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldValue3")]
        [ContratDataMemberCIL("ReplaceFieldValue3", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldValue3
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldValue4")]
        [ContratDataMemberCIL("ReplaceFieldValue4", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldValue4
        {
            get;
            set;
        }

        [FieldMapping("ReplaceFieldValue5")]
        [ContratDataMemberCIL("ReplaceFieldValue5", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string ReplaceFieldValue5
        {
            get;
            set;
        }

        [FieldMapping("DocumentNumber")]
        [ContratDataMemberCIL("DocumentNumber", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string DocumentNumber
        {
            get;
            set;
        }

        [FieldMapping("RulesOrder")]
        [ContratDataMemberCIL("RulesOrder", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public int RulesOrder
        {
            get;
            set;
        }

        [FieldMapping("AttachedFileName")]
        [ContratDataMemberCIL("AttachedFileName", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public string AttachedFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Mapped like the other columns but left out of CompareHash, so changing it alone does not
        /// change the hash.
        /// </summary>
        [FieldMapping("OrderProgressStatesLogID")]
        [ContratDataMemberCIL("OrderProgressStatesLogID", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public int OrderProgressStatesLogID
        {
            get;
            set;
        }

        /// <summary>
        /// The only nullable flag, so null is a third state beside true and false; CompareHash
        /// appends nothing for it when it is null.
        /// </summary>
        [FieldMapping("LockOrder")]
        [ContratDataMemberCIL("LockOrder", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public bool? LockOrder
        {
            get;
            set;
        }

        [FieldMapping("SendSMS")]
        [ContratDataMemberCIL("SendSMS", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        public bool SendSMS
        {
            get;
            set;
        }

        /// <summary>
        /// Builds a fingerprint string and returns what SecurityHelper.HashCode gives for it with
        /// 32 as the second argument. The string covers the state code and ID, the flags, the
        /// replacement pairs, the document number, the rules order, ValnetiaId and Date. Id,
        /// OrderProgressStatesLogID, AppID, UID, Created, Modified and Uploaded are left out, so
        /// entries that differ only in those give the same result.
        /// </summary>
        public string CompareHash()
        {
            // Values are appended with no separator. Null strings and a null LockOrder add
            // nothing, bools add True or False, and ints add their decimal digits.
            System.Text.StringBuilder buffer = new System.Text.StringBuilder();

            // The append order is part of the result. For example, code SHIP, UpdateOrder true,
            // LockOrder null and AttachedFileName null start the text as SHIPTrue, so reordering
            // these lines changes every hash.
            buffer.Append(this.ProgressStateCode);
            buffer.Append(this.UpdateOrder);
            buffer.Append(this.LockOrder);
            buffer.Append(this.AttachedFileName);
            buffer.Append(this.SendEmail);
            buffer.Append(this.SendSMS);
            buffer.Append(this.ReplaceFieldValue5);
            buffer.Append(this.ReplaceFieldValue4);
            buffer.Append(this.ReplaceFieldValue3);
            buffer.Append(this.ReplaceFieldValue2);
            buffer.Append(this.ReplaceFieldValue1);
            buffer.Append(this.DocumentNumber);
            buffer.Append(this.RulesOrder);
            buffer.Append(this.ReplaceFieldName5);
            buffer.Append(this.ReplaceFieldName4);
            buffer.Append(this.ReplaceFieldName3);
            buffer.Append(this.ReplaceFieldName2);
            buffer.Append(this.ReplaceFieldName1);
            buffer.Append(this.Publish);
            buffer.Append(this.ProgressStateID);
            // ValnetiaId comes from BaseInfosData, so the Valnetia identifier is hashed even
            // though the local Id is not.
            buffer.Append(this.ValnetiaId);
            // DateTime is appended through its default ToString, which follows the current
            // culture. The same Date can therefore give different text, and a different hash,
            // under different cultures.
            buffer.Append(this.Date);
            return SecurityHelper.HashCode(buffer.ToString(), 32);
        }

        #region CTOR

        /// <summary>
        /// Internal, so only code in this assembly can create an entry without an identity; the
        /// public overload passes its identity on to BaseExternalData.
        /// </summary>
        internal DataOrderProgressStatesHistory()
        {
        }

        /// <summary>
        ///
        /// </summary>
        /// <param name="identity"></param>
        public DataOrderProgressStatesHistory(IWSIdentity identity)
            : base(identity)
        {
        }

        #endregion
        
    }
}
