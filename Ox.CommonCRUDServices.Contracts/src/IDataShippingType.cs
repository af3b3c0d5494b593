/*
 * Declares the settings of one shipping type: name, description and image, and an amount table of
 * 36 slots with matching up-range bounds and a start range. It also covers order weight, amount
 * and date limits, a pick-up location, scheduling and calendar values, tax class and rate,
 * transport details, and included and excluded customer categories. Every value-typed member is
 * Nullable and the rest are strings, so any field can hold null rather than 0, an empty date or
 * false. It extends IInfosData and IAgregatIdentity. How these values combine into a shipping
 * charge is left to the code that reads the contract.
 */
#region Namespace Directives
using System;
using Ox.Sys.OxServices.Data;
using Ox.CRUDServices.Contracts;
#endregion

namespace Ox.CommonCRUDServices.Contracts
{
    #region IDataShippingType
    public interface IDataShippingType : IInfosData, IAgregatIdentity
    {
        #region Members
        /// <summary>
        /// Amount1 to Amount36 are declared in string-sort order: Amount1, then Amount10 to
        /// Amount19, then Amount2, Amount3, Amount20 and so on. Reading them top to bottom
        /// therefore does not give slots 1, 2, 3 in turn, so look a slot up by its name.
        /// </summary>
        Nullable<double> Amount1 { get; set; }
        Nullable<double> Amount10 { get; set; }
        Nullable<double> Amount11 { get; set; }
        Nullable<double> Amount12 { get; set; }
        Nullable<double> Amount13 { get; set; }
        Nullable<double> Amount14 { get; set; }
        Nullable<double> Amount15 { get; set; }
        Nullable<double> Amount16 { get; set; }
        Nullable<double> Amount17 { get; set; }
        Nullable<double> Amount18 { get; set; }
        Nullable<double> Amount19 { get; set; }
        Nullable<double> Amount2 { get; set; }
        Nullable<double> Amount3 { get; set; }
        Nullable<double> Amount20 { get; set; }
        Nullable<double> Amount21 { get; set; }
        Nullable<double> Amount22 { get; set; }
        Nullable<double> Amount23 { get; set; }
        Nullable<double> Amount24 { get; set; }
        Nullable<double> Amount25 { get; set; }
        Nullable<double> Amount26 { get; set; }
        Nullable<double> Amount27 { get; set; }
        Nullable<double> Amount28 { get; set; }
        Nullable<double> Amount29 { get; set; }
        Nullable<double> Amount30 { get; set; }
        Nullable<double> Amount31 { get; set; }
        Nullable<double> Amount32 { get; set; }
        Nullable<double> Amount33 { get; set; }
        Nullable<double> Amount34 { get; set; }
        Nullable<double> Amount35 { get; set; }
        Nullable<double> Amount36 { get; set; }
        Nullable<double> Amount4 { get; set; }
        Nullable<double> Amount5 { get; set; }
        Nullable<double> Amount6 { get; set; }
        Nullable<double> Amount7 { get; set; }
        Nullable<double> Amount8 { get; set; }
        Nullable<double> Amount9 { get; set; }
        /// <summary>
        /// AmountMin and AmountMax stand apart from the numbered slots. Nothing in the interface
        /// forces AmountMin to be no larger than AmountMax.
        /// </summary>
        Nullable<double> AmountMax { get; set; }
        Nullable<double> AmountMin { get; set; }
        /// <summary>
        /// These are Int16 values, so each time fits in -32,768 to 32,767.
        /// </summary>
        Nullable<Int16> AvgDeliveryTime { get; set; }
        Nullable<Int16> AvgPreparationTime { get; set; }
        String Calendar { get; set; }
        /// <summary>
        /// Both calendar bounds, like DateBegin and DateEnd below, are nullable, so either end of
        /// each pair can be missing.
        /// </summary>
        Nullable<DateTime> CalendarDateBegin { get; set; }
        Nullable<DateTime> CalendarDateEnd { get; set; }
        Nullable<DateTime> DateBegin { get; set; }
        Nullable<DateTime> DateEnd { get; set; }
        String Description { get; set; }
        /// <summary>
        /// A nullable byte rather than a bool, so it can hold null or any value from 0 to 255, not
        /// only on and off.
        /// </summary>
        Nullable<byte> EnableSchedule { get; set; }
        Nullable<double> EqWeightVolume { get; set; }
        Nullable<int> GeoZone { get; set; }
        String ImgFileName { get; set; }
        Nullable<byte> IntfCompatibilityLevel { get; set; }
        Nullable<Int32> LangID { get; set; }
        String Name { get; set; }
        /// <summary>
        /// Order weight bounds are whole Int32 numbers, unlike the double EqWeightVolume above.
        /// </summary>
        Nullable<Int32> OrderWeightMax { get; set; }
        Nullable<Int32> OrderWeightMin { get; set; }
        /// <summary>
        /// A nullable Int32 rather than a bool, so more than two values can be stored.
        /// </summary>
        Nullable<Int32> PayCOD { get; set; }
        Nullable<double> Percentage { get; set; }
        /// <summary>
        /// The pick-up place has text fields for address, city, name, state and zip code.
        /// PickUpCountryID and PickUpStateID hold numbers, and nothing links PickUpStateID to the
        /// PickUpState text.
        /// </summary>
        String PickUpAddress { get; set; }
        String PickUpCity { get; set; }
        Nullable<Int32> PickUpCountryID { get; set; }
        Nullable<byte> PickUpMode { get; set; }
        String PickUpName { get; set; }
        String PickUpState { get; set; }
        Nullable<Int32> PickUpStateID { get; set; }
        String PickUpZipCode { get; set; }
        String PointOfSales { get; set; }
        Nullable<Int32> Position { get; set; }
        Nullable<double> Price { get; set; }
        Nullable<Int32> PropFlags { get; set; }
        String RegularSchedule { get; set; }
        Nullable<Int32> RestrictedPriceIdx { get; set; }
        /// <summary>
        /// The included and excluded rule groups are separate bytes, so one record can set both.
        /// </summary>
        Nullable<byte> RuleExcludedGroup { get; set; }
        Nullable<byte> RuleIncludedGroup { get; set; }
        /// <summary>
        /// ScheduleGranularity and the two shifting-period bounds are Int16, limited to -32,768 to
        /// 32,767.
        /// </summary>
        Nullable<Int16> ScheduleGranularity { get; set; }
        Nullable<Int16> ShiftingPeriodBegin { get; set; }
        Nullable<Int16> ShiftingPeriodEnd { get; set; }
        String ShippingParam1 { get; set; }
        Nullable<Int16> ShipProcessorCode { get; set; }
        /// <summary>
        /// StartRange is a single value, while the upper bounds run from UpRange1 to UpRange36.
        /// Each suffix from 1 to 36 appears once as an Amount slot and once as an UpRange slot.
        /// </summary>
        Nullable<double> StartRange { get; set; }
        Nullable<int> TaskState { get; set; }
        Nullable<int> TaxClassID { get; set; }
        Nullable<int> TaxRateCode { get; set; }
        String TransportName { get; set; }
        Nullable<int> TransportSpeed { get; set; }
        Nullable<int> TransportType { get; set; }
        Nullable<Int32> Type { get; set; }
        /// <summary>
        /// Like the amounts, UpRange1 to UpRange36 are in string-sort order, so UpRange10 is
        /// declared before UpRange2.
        /// </summary>
        Nullable<double> UpRange1 { get; set; }
        Nullable<double> UpRange10 { get; set; }
        Nullable<double> UpRange11 { get; set; }
        Nullable<double> UpRange12 { get; set; }
        Nullable<double> UpRange13 { get; set; }
        Nullable<double> UpRange14 { get; set; }
        Nullable<double> UpRange15 { get; set; }
        Nullable<double> UpRange16 { get; set; }
        Nullable<double> UpRange17 { get; set; }
        Nullable<double> UpRange18 { get; set; }
        Nullable<double> UpRange19 { get; set; }
        Nullable<double> UpRange2 { get; set; }
        Nullable<double> UpRange20 { get; set; }
        Nullable<double> UpRange21 { get; set; }
        Nullable<double> UpRange22 { get; set; }
        Nullable<double> UpRange23 { get; set; }
        Nullable<double> UpRange24 { get; set; }
        Nullable<double> UpRange25 { get; set; }
        Nullable<double> UpRange26 { get; set; }
        Nullable<double> UpRange27 { get; set; }
        Nullable<double> UpRange28 { get; set; }
        Nullable<double> UpRange29 { get; set; }
        Nullable<double> UpRange3 { get; set; }
        Nullable<double> UpRange30 { get; set; }
        Nullable<double> UpRange31 { get; set; }
        Nullable<double> UpRange32 { get; set; }
        Nullable<double> UpRange33 { get; set; }
        Nullable<double> UpRange34 { get; set; }
        Nullable<double> UpRange35 { get; set; }
        Nullable<double> UpRange36 { get; set; }
        Nullable<double> UpRange4 { get; set; }
        Nullable<double> UpRange5 { get; set; }
        Nullable<double> UpRange6 { get; set; }
        Nullable<double> UpRange7 { get; set; }
        Nullable<double> UpRange8 { get; set; }
        Nullable<double> UpRange9 { get; set; }
        /// <summary>
        /// UserCat0 and UserCatExcluded0 each hold one nullable customer category, one included and
        /// one excluded.
        /// </summary>
        Nullable<Int32> UserCat0 { get; set; }
        Nullable<Int32> UserCatExcluded0 { get; set; }
        /// <summary>
        /// ZipCodeFilter and CountryList are plain strings, and this interface does not define
        /// their format.
        /// </summary>
        String ZipCodeFilter { get; set; }
        String CountryList { get; set; }
        String TaskComment { get; set; }
        #endregion Members
    }
    #endregion
}
