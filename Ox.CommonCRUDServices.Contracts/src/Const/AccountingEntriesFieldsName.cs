/*
 * Lists the column keys for one accounting entry line: line number, journal, account number and
 * title, date, amount, currency, type and text, each value equal to its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class AccountingEntriesFieldsName
    {
        public const String LineNo = "LineNo";
        public const String Journal = "Journal";
        public const String AccountNo = "AccountNo";
        public const String AccountTitle = "AccountTitle";
        public const String Date = "Date";
        public const String Amount = "Amount";
        public const String Currency = "Currency";
        public const String Type = "Type";
        public const String Text = "Text";
    }
}
