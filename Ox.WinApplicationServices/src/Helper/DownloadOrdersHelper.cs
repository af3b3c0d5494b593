/*
 * Builds and persists the order-download settings and turns them into an order list query. Members
 * of IntervalTimeValueEnum carry attributes that are read by reflection:
 * EnumIntervalValueAttribute gives a count, EnumLibelleAttribute gives a unit matched against
 * HourCst, MonthCst or YearCst, and EnumIntervalDescriptionAttribute gives a localized label for
 * lists. ComputeDateTime and IntervalDateTimeExceedIntervalDefined turn a member into a start date
 * or a span test. CreateOrderList uses ComputeDateTime to fill either the payment-status or the
 * invoice date range. Settings are saved to and loaded from an XML file whose path depends on the
 * account id.
 */
using IxdeNia.Sys.Utils;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Ox.InternalConstants.Enum;
using Ox.WinApplicationServices.Properties;
using Ox.Sys.OxServices;
using Ox.WinCRUDServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices.Resources;
using Ox.CommonApplicationServices;
using static Ox.CommonApplicationServices.EntityFactories;


namespace Ox.WinApplicationServices.Helper
{
    /// <summary>
    /// Structure permettant de préciser la valeur 
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class EnumIntervalValueAttribute : IxdeNia.Sys.ITCBaseAttribute
    {
        /// <summary>
        /// Number of units for the interval; the unit itself comes from the member's
        /// EnumLibelleAttribute, which ComputeDateTime and IntervalDateTimeExceedIntervalDefined
        /// read alongside this count.
        /// </summary>
        private int _intervalValue;

        public int IntervalValue
        {
            get { return _intervalValue; }
        }

        public EnumIntervalValueAttribute(int in_IntervalValue)
	    {
          _intervalValue = in_IntervalValue;
	    }
    }

   
    /// <summary>
    /// Structure permettant de stocker une description d'un enum
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed class EnumIntervalDescriptionAttribute : IxdeNia.Sys.ITCBaseAttribute
    {
        /// <summary>
        /// Holds a resource key, not display text; Description resolves it on every read.
        /// </summary>
        private string _description;

        public string Description
        {
            // Looks the key up in SR with SR.Culture, so the label follows the culture in effect
            // at read time; ResourceManager.GetString returns null when the key is absent.
            get { return SR.ResourceManager.GetString(_description, SR.Culture); }
        }

        public EnumIntervalDescriptionAttribute(string in_Description)
        {
            _description = in_Description;
        }
    }

    /// <summary>
    /// Helper pour gerer l'entité SettingDownloadOrders
    /// </summary>
    public static class DownloadOrdersHelper
    {
        /// <summary>
        /// Unit names compared with EnumLibelleAttribute.Libelle to decide whether an interval
        /// counts hours, months or years.
        /// </summary>
        public const string HourCst = "Hour";

        public const string MonthCst = "Month";

        public const string YearCst = "Year";

        /// <summary>
        /// Recupere le tableau list IntervalTimeValue
        /// </summary>
        public static ArrayList IntervalTimeValueDescriptionArrayList
        {
            get
            {
                // A fresh list is built on each read, with one entry per enum member in
                // Enum.GetValues order, each a KeyValuePair of the member and its localized label.
                ArrayList arr = new ArrayList();

                foreach (IntervalTimeValueEnum intervalTimeValueEnumItem in Enum.GetValues(typeof(IntervalTimeValueEnum)))
                {
                    // Indexing [0] requires every member of IntervalTimeValueEnum to carry
                    // EnumIntervalDescriptionAttribute; a member without it makes this getter
                    // throw.
                    arr.Add(new KeyValuePair<IntervalTimeValueEnum, string>(intervalTimeValueEnumItem, ((intervalTimeValueEnumItem.GetType().GetField(intervalTimeValueEnumItem.ToString()).GetCustomAttributes(typeof(EnumIntervalDescriptionAttribute),
                        false)[0]) as EnumIntervalDescriptionAttribute).Description));
                }

                return arr;
            }
        }

        /// <summary>
        /// Recupere l'interval value d'enum
        /// </summary>
        public static int? GetIntervalValueFromEnum(IntervalTimeValueEnum intervalTimeValueEnum)
        {
            // Stays null when the member has no EnumIntervalValueAttribute or when reflection
            // throws, since the catch below swallows every exception.
            int? value = null;
            try
            {
                // ToString on a value that is not a named member yields digits, so GetField
                // returns null and the method returns null.
                FieldInfo fieldInfo = typeof(IntervalTimeValueEnum).GetField(intervalTimeValueEnum.ToString());

                if (fieldInfo != null)
                {
                    object[] libelle_AttributeArray = fieldInfo.GetCustomAttributes(typeof(EnumIntervalValueAttribute), false);

                    if (libelle_AttributeArray != null && libelle_AttributeArray.Length > 0)
                    {
                        value = (libelle_AttributeArray[0] as EnumIntervalValueAttribute).IntervalValue;
                    }
                }
            }
            catch { }

            return value;
        }

        /// <summary>
        /// Recupere si l'écart datetime est superieur à l'intervalle
        /// </summary>
        public static bool IntervalDateTimeExceedIntervalDefined(DateTime dateStart, DateTime dateEnd, IntervalTimeValueEnum IntervalTimeValueEnumDefined)
        {
            // Same lookup as ComputeDateTime: both the unit and the count attribute must be
            // present, otherwise the method returns false.
            FieldInfo fieldInfo = typeof(IntervalTimeValueEnum).GetField(IntervalTimeValueEnumDefined.ToString());

            if (fieldInfo != null)
            {
                object[] libelle_AttributeArray = fieldInfo.GetCustomAttributes(typeof(EnumLibelleAttribute), false);
                object[] intervalValue_AttributeArray = fieldInfo.GetCustomAttributes(typeof(EnumIntervalValueAttribute), false);

                if (libelle_AttributeArray != null && libelle_AttributeArray.Length > 0 && intervalValue_AttributeArray != null && intervalValue_AttributeArray.Length > 0)
                {
                    int intervalValueToTime = (intervalValue_AttributeArray[0] as EnumIntervalValueAttribute).IntervalValue;

                    // Only hour-based members are compared; returns true when the span in hours is
                    // greater than the interval value. Month, Year and unknown units always return
                    // false.
                    switch ((libelle_AttributeArray[0] as EnumLibelleAttribute).Libelle)
                    {
                        case HourCst:
                            // Example: a count of 24 with a start at 08:00 and an end at 09:00 the
                            // next day gives 25 hours, so the result is true; exactly 24 hours
                            // gives false because the test is strict.
                            return (dateEnd - dateStart).TotalHours > intervalValueToTime;
                        default:
                            return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Calcule une date en se basant sur un IntervalTimeValueEnum
        /// </summary>
        public static DateTime ComputeDateTime(IntervalTimeValueEnum intervalTimeValueEnum, DateTime dateEnd, bool limitMaxExeedDaysForManuallyConfirmed)
        {
            // Stays at default(DateTime), i.e. DateTime.MinValue, when the member has no field,
            // lacks either attribute, or has a unit matching none of the three constants; callers
            // get that value rather than an error.
            DateTime dateComputed = new DateTime();

            FieldInfo fieldInfo = typeof(IntervalTimeValueEnum).GetField(intervalTimeValueEnum.ToString());

            if (fieldInfo != null)
            {
                object[] libelle_AttributeArray = fieldInfo.GetCustomAttributes(typeof(EnumLibelleAttribute), false);
                object[] intervalValue_AttributeArray = typeof(IntervalTimeValueEnum).GetField(intervalTimeValueEnum.ToString()).GetCustomAttributes(typeof(EnumIntervalValueAttribute), false);

                if (libelle_AttributeArray != null && libelle_AttributeArray.Length > 0 && intervalValue_AttributeArray != null && intervalValue_AttributeArray.Length > 0)
                {
                    int intervalValue = (intervalValue_AttributeArray[0] as EnumIntervalValueAttribute).IntervalValue;

                    switch ((libelle_AttributeArray[0] as EnumLibelleAttribute).Libelle)
                    {
                        case HourCst:
                            // With the flag set, hour intervals are capped at TwoDay's hour count;
                            // if TwoDay has no count, the member's own count is used.
                            if (limitMaxExeedDaysForManuallyConfirmed)
                            {
                                var value = GetIntervalValueFromEnum(IntervalTimeValueEnum.TwoDay);
                                if (value != null)
                                {
                                    // Example: if TwoDay carried 48 and this member carried 72,
                                    // the start is dateEnd minus 48 hours plus one minute; a
                                    // member with 24 keeps its own 24.
                                    if (intervalValue > value)
                                    {
                                        dateComputed = dateEnd.AddHours(-value.Value).AddMinutes(1);
                                    }
                                    else
                                    {
                                        dateComputed = dateEnd.AddHours(-intervalValue).AddMinutes(1);
                                    }
                                }
                                else
                                {
                                    dateComputed = dateEnd.AddHours(-intervalValue).AddMinutes(1);
                                }
                            }
                            else
                            {
                                // Every branch adds one minute after stepping back, so an end at
                                // 10:00 with 24 hours gives 10:01 on the previous day.
                                dateComputed = dateEnd.AddHours(-intervalValue).AddMinutes(1);
                            }
                            break;
                        case MonthCst:
                            if (limitMaxExeedDaysForManuallyConfirmed)
                            {
                                // With the flag set, month and year units are ignored and the
                                // start comes from TwoDay's hour count, read with .Value, so
                                // TwoDay must carry EnumIntervalValueAttribute here.
                                dateComputed = dateEnd.AddHours(-GetIntervalValueFromEnum(IntervalTimeValueEnum.TwoDay).Value).AddMinutes(1);
                            }
                            else
                            {
                                // AddMonths clamps to the last valid day of the month, so 31 March
                                // minus one month lands on 28 or 29 February before the minute is
                                // added.
                                dateComputed = dateEnd.AddMonths(-intervalValue).AddMinutes(1);
                            }
                            break;
                        case YearCst:
                            if (limitMaxExeedDaysForManuallyConfirmed)
                            {
                                dateComputed = dateEnd.AddHours(-GetIntervalValueFromEnum(IntervalTimeValueEnum.TwoDay).Value).AddMinutes(1);
                            }
                            else
                            {
                                dateComputed = dateEnd.AddYears(-intervalValue).AddMinutes(1);
                            }
                            break;
                    }
                }
            }

            return dateComputed;
        }

        /// <summary>
        /// Lit les param de téléchargment
        /// </summary>
        public static IDataResult<SettingDownloadOrders> LoadDownloadSettings(int accountId)
        {
            try
            {
                // The path is derived from the account id, so each account has its own settings
                // file; SaveDownloadSettings writes to the same path.
                if (FilesUtils.IsValid(Misc.DeskTopOrderDownloadFormatPathFileName(accountId)))
                {
                    //Charger le formulaire à partir du fichier 
                    SettingDownloadOrders settingDownloadOrders = SerializationUtils.LoadObjectXML<SettingDownloadOrders>(Misc.DeskTopOrderDownloadFormatPathFileName(accountId));

                    return new DataResultService<SettingDownloadOrders>(settingDownloadOrders);
                }
            }
            catch (Exception ex)
            {
                // A read or deserialization failure returns a null entity with code 500 and the
                // exception message.
                return  new DataResultService<SettingDownloadOrders>(null, 500, ex.Message);   
            }

            // Reached when FilesUtils.IsValid rejects the file: a null entity with code 500 and no
            // message.
            return new DataResultService<SettingDownloadOrders>(null, 500);
        }

        /// <summary>
        /// Sauvegarde le fichier xml du param des telechargment de commande
        /// </summary>
        public static IResult SaveDownloadSettings(SettingDownloadOrders settingDownloadOrders, int accountId)
        {
            try
            {
                // Overwrites the account's settings file; any exception becomes a 500 result
                // carrying its message, otherwise the result is 200.
                SerializationUtils.SaveObjectXML(Misc.DeskTopOrderDownloadFormatPathFileName(accountId), settingDownloadOrders);

                return new ResultService(200);
            }
            catch (Exception ex)
            {
                return new ResultService(500, ex.Message);
            }
        }

        /// <summary>
        /// Créer une entité "CreateSettingDownloadOrders" sans les checks
        /// </summary>
        public static SettingDownloadOrders CreateSettingDownloadOrders(bool optionTypeAllSelectedInitDefaultSettings = true, bool includeOrdersManuallyConfirmedDefaultSettings = true)
        {
            // Defaults: only PaymentConfirmed is selected and both interval fields are
            // NoIntervalTime. StartRangeDate is ComputeDateTime for OneDay ending now, and
            // DateTime.Now is read again for EndRangeDate, so the two ends can differ slightly.
            // Status names are taken from SR at creation time, and PaymentStatusNameTranslated can
            // refresh them later.
            return new SettingDownloadOrders
            {
                PaymentStatusList = new List<PaymentStatus> { 
            
                      new PaymentStatus() {OrderStatusType = OrderStatusType.PaymentConfirmed, Selected = true, Name=SR.PaymentStatus_PaymentConfirmed},
                      new PaymentStatus() {OrderStatusType = OrderStatusType.PaymentInProgress, Selected = false, Name = SR.PaymentStatus_PaymentInProgress},
                      new PaymentStatus() {OrderStatusType = OrderStatusType.ContactingPaymentProcessor, Selected = false, Name=SR.PaymentStatus_ContactingPaymentProcessor},
                      new PaymentStatus() {OrderStatusType = OrderStatusType.PaymentRefused, Selected = false, Name=SR.PaymentStatus_PaymentRefused},
                      new PaymentStatus() {OrderStatusType = OrderStatusType.Canceled, Selected = false, Name=SR.PaymentStatus_Canceled}
                      
                        },
                IntervalTimeValue = IntervalTimeValueEnum.NoIntervalTime,
                IntervalPaymentTimeValue = IntervalTimeValueEnum.NoIntervalTime,
                StartRangeDate = ComputeDateTime(IntervalTimeValueEnum.OneDay, DateTime.Now, false),
                EndRangeDate = DateTime.Now,
                DownloadProductsDetails = true,
                UsePaymentStatus = false,
                DownloadUsersDetails = true,
                OptionTypeAllSelected = optionTypeAllSelectedInitDefaultSettings,
                IncludeOrdersManuallyConfirmed = includeOrdersManuallyConfirmedDefaultSettings
            };
        }
        
        /// <summary>
        /// Créer l'entité "OrderListEntity"
        /// </summary>
        public static OrderListEntity CreateOrderList(SettingDownloadOrders settingDownloadOrders, bool CreateOrderForScheduler, string selectedItem = null)
        {
            // OptionTypeAllSelected picks which range is filled: the payment-status dates copy the
            // stored range, otherwise the invoice dates are set. PaymentStatusCode is then chosen
            // by comparing selectedItem with the localized status names, so it must be text in the
            // current resource culture; null or any other text falls back to PaymentConfirmed.
            OrderListEntity orderListEntity = (OrderListEntity)OrderFactory.NewOrderListEntity();
            if (settingDownloadOrders.OptionTypeAllSelected)
            {
                orderListEntity.PaymentStatusDateStart = new DateTime();
                orderListEntity.PaymentStatusDateEnd = new DateTime();
                orderListEntity.PaymentStatusDateStart = settingDownloadOrders.StartRangeDate;
                orderListEntity.PaymentStatusDateEnd = settingDownloadOrders.EndRangeDate;
            }
            else
            {
                orderListEntity.InvoiceDateStart = new DateTime();
                orderListEntity.InvoiceDateEnd = new DateTime();
                // The interval is used whenever the call is for the scheduler or an interval is
                // chosen; only a manual call with NoIntervalTime uses StartRangeDate and
                // EndRangeDate. Example: CreateOrderForScheduler false with IntervalTimeValue
                // OneDay gives ComputeDateTime(OneDay, now) as the start.
                orderListEntity.InvoiceDateStart = !(!CreateOrderForScheduler && (settingDownloadOrders.IntervalTimeValue == IntervalTimeValueEnum.NoIntervalTime)) ?
                    DownloadOrdersHelper.ComputeDateTime(settingDownloadOrders.IntervalTimeValue, DateTime.Now, false) : settingDownloadOrders.StartRangeDate;
                // Uses the same condition as the start date, so both ends come from the same
                // source; DateTime.Now is read again here, slightly after the read above.
                orderListEntity.InvoiceDateEnd = !(!CreateOrderForScheduler && (settingDownloadOrders.IntervalTimeValue == IntervalTimeValueEnum.NoIntervalTime)) ?
                                 DateTime.Now : settingDownloadOrders.EndRangeDate;
            }

            // Vérifier que la liste des élements sélectionés existe sur le liste de PaymentStatus
            if (selectedItem == SR.PaymentStatus_Canceled) orderListEntity.PaymentStatusCode = (int)OrderStatusType.Canceled;
            else if (selectedItem == SR.PaymentStatus_ContactingPaymentProcessor) orderListEntity.PaymentStatusCode = (int)OrderStatusType.ContactingPaymentProcessor;
            else if (selectedItem == SR.PaymentStatus_PaymentInProgress) orderListEntity.PaymentStatusCode = (int)OrderStatusType.PaymentInProgress;
            else if (selectedItem == SR.PaymentStatus_PaymentRefused) orderListEntity.PaymentStatusCode = (int)OrderStatusType.PaymentRefused;
            else if (selectedItem == SR.PaymentStatus_PaymentConfirmed) orderListEntity.PaymentStatusCode = (int)OrderStatusType.PaymentConfirmed;
            else orderListEntity.PaymentStatusCode = (int)OrderStatusType.PaymentConfirmed;

            return orderListEntity;
        }

        /// <summary>
        /// Mettre à jour les noms de status de paiement
        /// </summary>
        public static void PaymentStatusNameTranslated(List<PaymentStatus> _paymentStatusList)
        {
            // Rewrites Name in place from the current resources and keeps OrderStatusType as the
            // identity; a status of any other type keeps its existing name.
            _paymentStatusList.ForEach(args => {

                switch (args.OrderStatusType)
	                {
		                case  OrderStatusType.Canceled:  args.Name = SR.PaymentStatus_Canceled; break;
                        case OrderStatusType.ContactingPaymentProcessor:  args.Name = SR.PaymentStatus_ContactingPaymentProcessor; break;
		                case OrderStatusType.PaymentConfirmed:  args.Name = SR.PaymentStatus_PaymentConfirmed; break;
		                case OrderStatusType.PaymentInProgress:   args.Name = SR.PaymentStatus_PaymentInProgress; break;
		                case OrderStatusType.PaymentRefused:  args.Name = SR.PaymentStatus_PaymentRefused; break;
	                }
            });
        }
    }
}
