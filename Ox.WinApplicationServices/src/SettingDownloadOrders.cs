using System;
using System.Collections.Generic;
using Ox.WinApplicationServices.Helper;
using Ox.InternalConstants.Enum;
using Ox.WinApplicationServices.Resources;


namespace Ox.WinApplicationServices
{
    /// <summary>
    /// This class is used to store settings for Order downloading.
    /// </summary>
    [Serializable]
    public class SettingDownloadOrders
    {
        #region constructor

        public SettingDownloadOrders()
        {
            // Starts with an empty list; assigning null later makes the getter throw.
            PaymentStatusList = new List<PaymentStatus>();
        }
        #endregion

        #region Properties

        public bool SettingsCouldBeSaved
        {
            get
            {
                // The second clause also requires IntervalTimeValue not NoIntervalTime, so it never adds a
                // case beyond the first; saving depends only on IntervalTimeValue.
                return
                    this.IntervalTimeValue != IntervalTimeValueEnum.NoIntervalTime ||
                    (this.UsePaymentStatus && (this.IntervalPaymentTimeValue != IntervalTimeValueEnum.NoIntervalTime && this.IntervalTimeValue != IntervalTimeValueEnum.NoIntervalTime));
            }
        }

        /// <summary>
        /// Store the start range of the downloading
        /// </summary>
        public DateTime StartRangeDate { get; set; }

        /// <summary>
        /// store sthe end range of the downloading
        /// </summary>
        public DateTime EndRangeDate { get; set; }
        
        private List<PaymentStatus> _paymentStatusList;
        /// <summary>
        /// Store the payment status selected by the user
        /// </summary>
        public List<PaymentStatus> PaymentStatusList 
        { 
            get
            {
                // Each read overwrites Name with the localized text for its status type; statuses
                // of other types keep their name.
                _paymentStatusList.ForEach(args =>
                    {
                        switch (args.OrderStatusType)
                        {
                            case OrderStatusType.Canceled:
                                args.Name = SR.PaymentStatus_Canceled;
                                break;
                            case OrderStatusType.ContactingPaymentProcessor:
                                args.Name = SR.PaymentStatus_ContactingPaymentProcessor;
                                break;
                            case OrderStatusType.PaymentConfirmed:
                                args.Name = SR.PaymentStatus_PaymentConfirmed;
                                break;
                            case OrderStatusType.PaymentInProgress:
                                args.Name = SR.PaymentStatus_PaymentInProgress;
                                break;
                            case OrderStatusType.PaymentRefused:
                                args.Name = SR.PaymentStatus_PaymentRefused;
                                break;
                        }
                    });
                return _paymentStatusList;
            } 
            set
            {
                _paymentStatusList = value;
            }
        }

        /// <summary>
        /// Store the state of the Payment Status of the downloading process
        /// </summary>
        public bool UsePaymentStatus { get; set; }

        /// <summary>
        /// Store the infomation about if the Oder Status is used in the downloading process
        /// </summary>
        public bool OptionTypeAllSelected { get; set; }

        /// <summary>
        /// Store the state of the products downloading
        /// </summary>
        public bool DownloadProductsDetails { get; set; }

        /// <summary>
        /// Store the state of the users downloading
        /// </summary>
        public bool DownloadUsersDetails { get; set; }

        private bool _includeOrdersManuallyConfirmed;

        public bool IncludeOrdersManuallyConfirmed 
        {
            get
            {
                // True only when the stored flag is set and the date range exceeds two days as
                // judged by the helper.
                return _includeOrdersManuallyConfirmed && DownloadOrdersHelper.IntervalDateTimeExceedIntervalDefined(StartRangeDate, EndRangeDate, IntervalTimeValueEnum.TwoDay);
            }
            set
            {
                _includeOrdersManuallyConfirmed = value;
            }
        }

        public bool IncludeOrdersManuallyConfirmedEnabled
        {
            get
            {
                // Same range test as IncludeOrdersManuallyConfirmed, used to enable the option.
                return DownloadOrdersHelper.IntervalDateTimeExceedIntervalDefined(StartRangeDate, EndRangeDate, IntervalTimeValueEnum.TwoDay);
            }
        }

        public IntervalTimeValueEnum IntervalTimeValue { get; set; }

        public IntervalTimeValueEnum IntervalPaymentTimeValue { get; set; }
        #endregion
    }

        [Serializable]
    public class PaymentStatus
    {
        public PaymentStatus()
        {
        }
        private string _name;
        /// <summary>
        /// Name of the status
        /// </summary>
        public string Name 
        { 
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }
        private bool _selected;
        /// <summary>
        /// True if the status is selected, false otherwise.
        /// </summary>
        public bool Selected 
        {
            get
            {
                return _selected;
            }
            set
            {
                _selected = value;
            }
        }
        private OrderStatusType _orderStatusType;
        /// <summary>
        /// Status type
        /// </summary>
        public OrderStatusType OrderStatusType
        {
            get
            {
                return _orderStatusType;
            }
            set
            {
                _orderStatusType = value;
            }
        }
    }
}
