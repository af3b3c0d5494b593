/*
 * Lists the column keys for an accounting journal entry line, including entry number, text, type,
 * entry date and due date. It also names the account and account name, currency, total and a
 * Transferred key. Each value equals its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountingJournalEntriesFieldsName
    {
        public const String LineNumber = "LineNumber";
        public const String Journal = "Journal";
        public const String Total = "Total";
        public const String EntryNumber = "EntryNumber";
        public const String EntryText = "EntryText";
        public const String EntryType = "EntryType";
        public const String EntryDate = "EntryDate";
        public const String EntryDueDate = "EntryDueDate";
        public const String Account = "Account";
        public const String AccountName = "AccountName";
        public const String Currency = "Currency";
        public const String Transferred = "Transferred";
        /// <summary>
        /// Const1 through Const5 are five numbered keys; their values simply repeat their
        /// identifiers.
        /// </summary>
        public const String Const1 = "Const1";
        public const String Const2 = "Const2";
        public const String Const3 = "Const3";
        public const String Const4 = "Const4";
        public const String Const5 = "Const5";
    }
}
