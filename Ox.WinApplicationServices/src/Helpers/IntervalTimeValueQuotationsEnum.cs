/*
 * Mirrors the order interval enum for quotations, with the same member names, numeric values, unit
 * labels and amounts. Only the description keys differ, so each window gets its own quotation
 * wording.
 */
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Helper;

namespace Ox.WinApplicationServices.Helpers
{
  public enum IntervalTimeValueQuotationsEnum
  {
    /// <summary>
    /// Like its order counterpart, this member keeps 24 as its amount, and its key points to
    /// setting the quotation start date by hand.
    /// </summary>
    [EnumLibelle("Hour"), EnumIntervalDescription("EditQuotationStartDateManualy"), EnumIntervalValue(24)]NoIntervalTime = 0,
    [EnumLibelle("Hour"), EnumIntervalDescription("Last24HoursQuotation"), EnumIntervalValue(24)]OneDay = 1,
    [EnumLibelle("Hour"), EnumIntervalDescription("Last48HoursQuotation"), EnumIntervalValue(48)]TwoDay = 2,
    [EnumLibelle("Hour"), EnumIntervalDescription("Last72HoursQuotation"), EnumIntervalValue(72)]ThreeDay = 3,
    /// <summary>
    /// Members tagged Month carry month counts (1, 3, 6) rather than hours.
    /// </summary>
    [EnumLibelle("Month"), EnumIntervalDescription("LastOneMonthQuotation"), EnumIntervalValue(1)]OneMonth = 4,
    [EnumLibelle("Month"), EnumIntervalDescription("LastThreeMonthsQuotation"), EnumIntervalValue(3)]ThreeMonth = 5,
    [EnumLibelle("Month"), EnumIntervalDescription("LastSixMonthsQuotation"), EnumIntervalValue(6)]SixMonth = 6
  }
};
