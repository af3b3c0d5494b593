/*
 * Describes one accounting journal entry line. It holds the account and account name, entry and
 * due dates, an entry number and line number, the journal, entry type and text, a total in a given
 * currency, a Transferred flag and an optional Valnetia ID.
 */
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.WinApplicationServices.WinEntity
{
  public interface IDataPlugAccountingJournalEntriesEntity : IValnetiaEntity
  {
    string Account { get; set; }
    DateTime EntryDate { get; set; }
    DateTime EntryDueDate { get; set; }
    string EntryNumber { get; set; }
    string EntryText { get; set; }
    int Id { get; set; }
    string Journal { get; set; }
    int LineNumber { get; set; }
    int? ValnetiaID { get; set; }
    double Total { get; set; }
    string EntryType { get; set; }
    string AccountName { get; set; }
    string Currency { get; set; }
    bool Transferred { get; set; }
    /// <summary>
    /// Const1 to Const5 are plain string fields whose meaning this contract does not fix.
    /// </summary>
    string Const1 { get; set; }
    string Const2 { get; set; }
    string Const3 { get; set; }
    string Const4 { get; set; }
    string Const5 { get; set; }
  }
}
