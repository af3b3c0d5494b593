/*
 * Turns named interval choices into concrete date ranges for downloading quotations, and stores
 * the download settings for each account as XML. The interval enums keep their meaning in
 * attributes. An EnumLibelleAttribute holds a unit label, which is matched against the Hour, Month
 * and Year constants, and an EnumIntervalValueAttribute holds a count. Both are read by reflecting
 * on the enum field of the same name. ComputeDateTime works out a range start from those
 * attributes, and CreateSettingDownloadQuotations and CreateQuotationList use it to fill default
 * settings and the dates of a new quotation list, while LoadDownloadSettings and
 * SaveDownloadSettings share one file path per account.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Ox.CommonApplicationServices;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices.Helpers;
using Ox.WinApplicationServices.Helper;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Helpers;
using Ox.ProxyApplicationServices.Services;


namespace Ox.WinApplicationServices.Helpers
{
    public static  class DownloadQuotationsHelper
    {
        /// <summary>
        /// Returns the count stored in the member's EnumIntervalValueAttribute. It gives null when
        /// the field is not found, when the field has no such attribute, or when reflection throws,
        /// because every exception is swallowed. The unit label is not read, so the number alone
        /// does not say whether it counts hours, months or years.
        /// </summary>
        public static int? GetIntervalValueFromEnum(IntervalTimeValueQuotationsEnum intervalTimeValueEnum)
        {

            int? value = null;
            try
            {
                FieldInfo fi = typeof(IntervalTimeValueQuotationsEnum).GetField(intervalTimeValueEnum.ToString());
                if (fi != null)
                {
                    object[] attrs11 = fi.GetCustomAttributes(typeof(EnumIntervalValueAttribute), false);
                    if (attrs11 != null && attrs11.Length > 0)
                    {
                        EnumIntervalValueAttribute enumAtt11 = attrs11[0] as EnumIntervalValueAttribute;
                        value = enumAtt11.IntervalValue; 
                    }
                }
            }
            catch { }

            return value;
        }
        /// <summary>
        /// True only when the unit label is "Hour" and the span from dateStart to dateEnd is
        /// greater than that many hours; every other unit, or a field missing either attribute,
        /// gives false.
        /// </summary>
        public static bool IntervalDateTimeExceedIntervalDefined(DateTime dateStart, DateTime dateEnd,IntervalTimeValueQuotationsEnum IntervalTimeValueQuotationsEnumDefined)
        {
            FieldInfo fi = typeof(IntervalTimeValueQuotationsEnum).GetField(IntervalTimeValueQuotationsEnumDefined.ToString());
            if (fi != null)
            {
                object[] attrs = fi.GetCustomAttributes(typeof(EnumLibelleAttribute), false);
                object[] attrs1 = fi.GetCustomAttributes(typeof(EnumIntervalValueAttribute), false);

                if (attrs != null && attrs.Length > 0 && attrs1 != null && attrs1.Length > 0)
                {
                    EnumLibelleAttribute enumAtt = attrs[0] as EnumLibelleAttribute;
                    EnumIntervalValueAttribute enumAtt1 = attrs1[0] as EnumIntervalValueAttribute;
                    int value = enumAtt1.IntervalValue;
                    switch (enumAtt.Libelle)
                    {
                        case HourCst:
                            // Example: with a count of 48, a start of 08:00 on one day and an end
                            // of 09:00 two days later give 49 hours, so the result is true; a span
                            // of exactly 48 hours gives false.
                            return (dateEnd - dateStart).TotalHours > value;
                      default:
                            return false;

                    }
                }

            }
            return false;
        }
        /// <summary>
        /// These labels are compared with EnumLibelleAttribute.Libelle in the switches below. They
        /// must stay constants to serve as case labels, and they must match the attribute text
        /// exactly, including case.
        /// </summary>
        public const string HourCst = "Hour";
        public const string MonthCst = "Month";
        public const string YearCst = "Year";
        
        /// <summary>
        /// Returns dateEnd moved back by the member's count in its unit, plus one minute; for
        /// example, a member labelled Hour with count 24 and a dateEnd of 10:00 give 10:01 on the
        /// previous day. The member is looked up by name in IntervalTimeValueQuotationsEnum, so
        /// default(DateTime) comes back when that name is absent there, when the field lacks either
        /// attribute, or when the label is unknown. When limitMaxExeedDaysForManuallyConfirmed is
        /// set, the span is bounded by the TwoDay count, read as hours.
        /// </summary>
        public static DateTime ComputeDateTime(IntervalTimeValueEnum intervalTimeValueEnum, DateTime dateEnd, bool limitMaxExeedDaysForManuallyConfirmed)
        {
            DateTime retval = default(DateTime);
            FieldInfo fi = typeof(IntervalTimeValueQuotationsEnum).GetField(intervalTimeValueEnum.ToString());
            if (fi != null)
            {
                object[] attrs = fi.GetCustomAttributes(typeof(EnumLibelleAttribute), false);
                object[] attrs1 = fi.GetCustomAttributes(typeof(EnumIntervalValueAttribute), false);

                if (attrs != null && attrs.Length > 0 && attrs1 != null && attrs1.Length > 0)
                {
                    EnumLibelleAttribute enumAtt = attrs[0] as EnumLibelleAttribute;
                    EnumIntervalValueAttribute enumAtt1 = attrs1[0] as EnumIntervalValueAttribute;
                    int value = enumAtt1.IntervalValue;
                    switch (enumAtt.Libelle)
                    {
                        case HourCst:
                            if (limitMaxExeedDaysForManuallyConfirmed)
                            {
                                int? validIntervalHour = DownloadQuotationsHelper.GetIntervalValueFromEnum(IntervalTimeValueQuotationsEnum.TwoDay);
                                if (validIntervalHour != null)
                                {
                                    // Only Hour spans longer than the TwoDay count are cut down;
                                    // shorter ones fall through to their own count on the next
                                    // line.
                                    if (value > validIntervalHour)
                                    {
                                        retval = dateEnd.AddHours(-validIntervalHour.Value).AddMinutes(1);
                                        break;
                                    }
                                }
                            }
                            retval = dateEnd.AddHours(-value).AddMinutes(1);
                            break;
                        case MonthCst:
                            // Under the limit, Month and Year members both use the TwoDay count as
                            // hours, whatever their own count is. This relies on TwoDay having the
                            // interval attribute, because .Value on a null result throws.
                            if (limitMaxExeedDaysForManuallyConfirmed)
                            {
                                retval = dateEnd.AddHours(-(DownloadQuotationsHelper.GetIntervalValueFromEnum(IntervalTimeValueQuotationsEnum.TwoDay).Value)).AddMinutes(1);
                                break;
                            }
                            retval = dateEnd.AddMonths(-value).AddMinutes(1);
                            break;
                        case YearCst:
                            if (limitMaxExeedDaysForManuallyConfirmed)
                            {
                                retval = dateEnd.AddHours(-(DownloadQuotationsHelper.GetIntervalValueFromEnum(IntervalTimeValueQuotationsEnum.TwoDay).Value)).AddMinutes(1);
                                break;
                            }
                            retval = dateEnd.AddYears(-value).AddMinutes(1);
                            break;

                    }
                }

            }


            return retval;
        }
       
       

        /// <summary>
        /// Reads the settings only when FilesUtils accepts the per-account file. Otherwise it
        /// returns a 500 result with no data and no message, and a failure while reading or
        /// deserializing gives a 500 result carrying the exception message.
        /// </summary>
        public static IDataResult<SettingDownloadQuotations> LoadDownloadSettings(int accountId)
        {
            try
            {
                if (FilesUtils.IsValid(Ox.WinCRUDServices.Helpers.Misc.DeskTopQuotationDownloadFormatPathFileName(accountId)))
                {
                    var settingDownloadQuotations = SerializationUtils.LoadObjectXML<SettingDownloadQuotations>(Ox.WinCRUDServices.Helpers.Misc.DeskTopQuotationDownloadFormatPathFileName(accountId));
                    return new DataResultService<SettingDownloadQuotations>(settingDownloadQuotations);
                }
            }
            catch (Exception e)
            {
                return new DataResultService<SettingDownloadQuotations>(null, 500,e.Message);
            }
            return new DataResultService<SettingDownloadQuotations>(null, 500);
        }
        
        /// <summary>
        /// Writes the settings as XML to the same per-account path that LoadDownloadSettings reads,
        /// returning 200 on success or 500 with the exception message.
        /// </summary>
        public static IResult SaveDownloadSettings(SettingDownloadQuotations settingDownloadQuotations, int accountId)
        {
            try
            {
               SerializationUtils.SaveObjectXML(Ox.WinCRUDServices.Helpers.Misc.DeskTopQuotationDownloadFormatPathFileName(accountId), settingDownloadQuotations);
                return new ResultService(200);
            }
            catch (Exception e)
            {
                return new ResultService(500,e.Message);
            }
        }
        
        /// <summary>
        /// Defaults to no interval, with a manual range that starts at ComputeDateTime(OneDay) and
        /// ends now. DateTime.Now is read separately for each end, so EndRangeDate can be a few
        /// ticks later than the base used for the start.
        /// </summary>
        public static SettingDownloadQuotations CreateSettingDownloadQuotations()
        {
            return new SettingDownloadQuotations()
            {
                IntervalTimeValue = IntervalTimeValueEnum.NoIntervalTime,
                StartRangeDate = DownloadQuotationsHelper.ComputeDateTime(IntervalTimeValueEnum.OneDay, DateTime.Now,false),
                EndRangeDate = DateTime.Now,
                DownloadUsersDetails = true,
                DownloadProductsDetails = true

            };
        }

        /// <summary>
        /// Only a manual list with NoIntervalTime uses the stored StartRangeDate and EndRangeDate.
        /// A scheduler list, or a list with any set interval, gets a range computed back from the
        /// current time, so a scheduler list with NoIntervalTime depends on how ComputeDateTime
        /// treats that member.
        /// </summary>
        public static QuotationListEntity CreateQuotationList(SettingDownloadQuotations settingDownloadQuotations, bool CreateQuotationForScheduler, string selectedItem = null)
        {

            QuotationListEntity quotationListToSynchronize= (QuotationListEntity)EntityFactories.QuotationFactory.NewQuotationListEntity();
            quotationListToSynchronize.StartDate = new DateTime?(new DateTime());
            quotationListToSynchronize.EndDate = new DateTime?(new DateTime());
            quotationListToSynchronize.StartDate = new DateTime?((!CreateQuotationForScheduler && settingDownloadQuotations.IntervalTimeValue == IntervalTimeValueEnum.NoIntervalTime) ? settingDownloadQuotations.StartRangeDate : DownloadQuotationsHelper.ComputeDateTime(settingDownloadQuotations.IntervalTimeValue, DateTime.Now,false));
            quotationListToSynchronize.EndDate = new DateTime?((!CreateQuotationForScheduler && settingDownloadQuotations.IntervalTimeValue == IntervalTimeValueEnum.NoIntervalTime)? settingDownloadQuotations.EndRangeDate:DateTime.Now);
           

            return quotationListToSynchronize;
        }



       
    }
}
