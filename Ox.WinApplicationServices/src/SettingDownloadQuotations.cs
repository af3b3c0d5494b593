/*
 * Holds the options for downloading quotations and loads them per account from an XML file;
 * SettingsCouldBeSaved decides whether saving is allowed, and LoadDownloadSettings reports failure
 * through a result code instead of throwing.
 */
using System;
using Ox.WinApplicationServices.Helper;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.WinCRUDServices.Helpers;


namespace Ox.WinApplicationServices
{
    /// <summary>
    /// This class is used to store settings for Quotations downloading.
    /// </summary>
    [Serializable]
    public class SettingDownloadQuotations
    {
        /// <summary>
        /// True for every IntervalTimeValue except NoIntervalTime; the other options do not affect
        /// it.
        /// </summary>
        public bool SettingsCouldBeSaved
        {
            get
            {
                return
                    IntervalTimeValue != IntervalTimeValueEnum.NoIntervalTime;
            }
        }

        public DateTime StartRangeDate { get; set; }
        public DateTime EndRangeDate { get; set; }
        public IntervalTimeValueEnum IntervalTimeValue { get; set; }
        public bool DownloadProductsDetails { get; set; }
        public bool DownloadUsersDetails { get; set; }
        #region staic method

        public static IDataResult<SettingDownloadQuotations> LoadDownloadSettings(int accountId)
        {
            try
            {
                // The path is built from accountId, so each account has its own file; when IsValid
                // is false, control falls through to the error result at the end.
                if (FilesUtils.IsValid(Misc.DeskTopQuotationDownloadFormatPathFileName(accountId)))
                {
                    SettingDownloadQuotations Result = SerializationUtils.LoadObjectXML<SettingDownloadQuotations>(Misc.DeskTopQuotationDownloadFormatPathFileName(accountId));
                    return new DataResultService<SettingDownloadQuotations>(Result);
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while loading becomes a 500 result with null data and the
                // exception message.
                return new DataResultService<SettingDownloadQuotations>(null, 500, ex.Message);
            }
            return new DataResultService<SettingDownloadQuotations>(null, 500);
        }

        #endregion

        public SettingDownloadQuotations() { }
    }
}
