/*
 * Lists the order date windows a user can pick. Each member carries a unit label, a description
 * key and an amount of that unit, read through the attributes from the imported namespaces.
 */
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;

namespace Ox.WinApplicationServices.Helper
{
  public enum IntervalTimeValueEnum
  {
    /// <summary>
    /// NoIntervalTime still carries a 24-hour amount, while its description key points to setting
    /// the start date by hand.
    /// </summary>
    [EnumLibelle("Hour"), EnumIntervalDescription("EditOrderStartDateManualy"), EnumIntervalValue(24)]NoIntervalTime = 0,
    [EnumLibelle("Hour"), EnumIntervalDescription("Last24HoursOrder"), EnumIntervalValue(24)]OneDay = 1,
    [EnumLibelle("Hour"), EnumIntervalDescription("Last48HoursOrder"), EnumIntervalValue(48)]TwoDay = 2,
    [EnumLibelle("Hour"), EnumIntervalDescription("Last72HoursOrder"), EnumIntervalValue(72)]ThreeDay = 3,
    /// <summary>
    /// From here on the label is Month, so the amounts 1, 3 and 6 count months rather than hours.
    /// </summary>
    [EnumLibelle("Month"), EnumIntervalDescription("LastOneMonthOrder"), EnumIntervalValue(1)]OneMonth = 4,
    [EnumLibelle("Month"), EnumIntervalDescription("LastThreeMonthsOrder"), EnumIntervalValue(3)]ThreeMonth = 5,
    [EnumLibelle("Month"), EnumIntervalDescription("LastSixMonthsOrder"), EnumIntervalValue(6)]SixMonth = 6
  }
};
