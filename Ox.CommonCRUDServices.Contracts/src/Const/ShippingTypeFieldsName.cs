/*
 * Defines string constants, each equal to its identifier, for one shipping-method record. They
 * cover identity and external links, price and tax, a 36-step table of range bounds and amounts,
 * pickup location, scheduling and calendar, and transport details and filters. Only the key
 * strings live here; each field's type and units come from the code that stores and reads it. As
 * const fields they are inlined into calling assemblies, so editing a string here also requires
 * rebuilding those callers.
 */
namespace Ox.CommonCRUDServices.Contracts.Const

{
    public static class ShippingTypeFieldsName
    {
        // Fields   
        public const string Name = "Name";
        public const string PayCOD = "PayCOD";
        public const string IsDefault = "IsDefault";
        public const string ExternalID = "ExternalID";
        public const string ExternalShippingTypeID = "ExternalShippingTypeID";
        public const string ExternalShippingTypeName = "ExternalShippingTypeName";
        public const string AccountNumber = "AccountNumber";
        public const string Price = "Price";
        public const string Position = "Position";
        public const string TaskState = "TaskState";
        public const string Type = "Type";
        public const string Percentage = "Percentage";
        public const string EqWeightVolume = "EqWeightVolume";
        /// <summary>
        /// UpRange and Amount alternate as numbered pairs from 1 to 36, 72 constants in all. Each
        /// string is its prefix plus a number, so "UpRange" + 12 equals UpRange12, and any number
        /// outside 1 to 36 names no constant here.
        /// </summary>
        public const string UpRange1 = "UpRange1";
        public const string Amount1 = "Amount1";
        public const string UpRange2 = "UpRange2";
        public const string Amount2 = "Amount2";
        public const string UpRange3 = "UpRange3";
        public const string Amount3 = "Amount3";
        public const string UpRange4 = "UpRange4";
        public const string Amount4 = "Amount4";
        public const string UpRange5 = "UpRange5";
        public const string Amount5 = "Amount5";
        public const string UpRange6 = "UpRange6";
        public const string Amount6 = "Amount6";
        public const string UpRange7 = "UpRange7";
        public const string Amount7 = "Amount7";
        public const string UpRange8 = "UpRange8";
        public const string Amount8 = "Amount8";
        public const string UpRange9 = "UpRange9";
        public const string Amount9 = "Amount9";
        /// <summary>
        /// The pairs continue unbroken, and every UpRange n is directly followed by Amount n with
        /// the same n.
        /// </summary>
        public const string UpRange10 = "UpRange10";
        public const string Amount10 = "Amount10";
        public const string UpRange11 = "UpRange11";
        public const string Amount11 = "Amount11";
        public const string UpRange12 = "UpRange12";
        public const string Amount12 = "Amount12";
        public const string UpRange13 = "UpRange13";
        public const string Amount13 = "Amount13";
        public const string UpRange14 = "UpRange14";
        public const string Amount14 = "Amount14";
        public const string UpRange15 = "UpRange15";
        public const string Amount15 = "Amount15";
        public const string UpRange16 = "UpRange16";
        public const string Amount16 = "Amount16";
        public const string UpRange17 = "UpRange17";
        public const string Amount17 = "Amount17";
        public const string UpRange18 = "UpRange18";
        public const string Amount18 = "Amount18";
        public const string UpRange19 = "UpRange19";
        public const string Amount19 = "Amount19";
        public const string UpRange20 = "UpRange20";
        public const string Amount20 = "Amount20";
        public const string UpRange21 = "UpRange21";
        public const string Amount21 = "Amount21";
        public const string UpRange22 = "UpRange22";
        public const string Amount22 = "Amount22";
        public const string UpRange23 = "UpRange23";
        public const string Amount23 = "Amount23";
        public const string UpRange24 = "UpRange24";
        public const string Amount24 = "Amount24";
        public const string UpRange25 = "UpRange25";
        public const string Amount25 = "Amount25";
        public const string UpRange26 = "UpRange26";
        public const string Amount26 = "Amount26";
        public const string UpRange27 = "UpRange27";
        public const string Amount27 = "Amount27";
        public const string UpRange28 = "UpRange28";
        public const string Amount28 = "Amount28";
        public const string UpRange29 = "UpRange29";
        public const string Amount29 = "Amount29";
        public const string UpRange30 = "UpRange30";
        public const string Amount30 = "Amount30";
        public const string UpRange31 = "UpRange31";
        public const string Amount31 = "Amount31";
        public const string UpRange32 = "UpRange32";
        public const string Amount32 = "Amount32";
        public const string UpRange33 = "UpRange33";
        public const string Amount33 = "Amount33";
        public const string UpRange34 = "UpRange34";
        public const string Amount34 = "Amount34";
        public const string UpRange35 = "UpRange35";
        public const string Amount35 = "Amount35";
        public const string UpRange36 = "UpRange36";
        public const string Amount36 = "Amount36";
        /// <summary>
        /// AmountMin and AmountMax follow the numbered pairs as separate keys, not as a 37th pair.
        /// </summary>
        public const string AmountMin = "AmountMin";
        public const string AmountMax = "AmountMax";
        /// <summary>
        /// TaxClassID is one of two tax keys, and TaxRateCode is declared far below, so both need
        /// checking when tax fields change.
        /// </summary>
        public const string TaxClassID = "TaxClassID";
        /// <summary>
        /// In the pickup location keys, the state appears both as text and as an ID while the
        /// country appears only as an ID, so the two state forms may need to be kept in step.
        /// </summary>
        public const string PickUpName = "PickUpName";
        public const string PickUpAddress = "PickUpAddress";
        public const string PickUpCity = "PickUpCity";
        public const string PickUpState = "PickUpState";
        public const string PickUpStateID = "PickUpStateID";
        public const string PickUpZipCode = "PickUpZipCode";
        public const string PickUpCountryID = "PickUpCountryID";
        public const string RestrictedPriceIdx = "RestrictedPriceIdx";
        public const string PickUpMode = "PickUpMode";
        /// <summary>
        /// Included and excluded group rules are two separate keys rather than one list with a
        /// flag.
        /// </summary>
        public const string RuleIncludedGroup = "RuleIncludedGroup";
        public const string RuleExcludedGroup = "RuleExcludedGroup";
        /// <summary>
        /// The shifting period and calendar date each come as an End and Begin pair, declared End
        /// first. The separate DateBegin and DateEnd further down are declared Begin first, so
        /// declaration order says nothing about pairing.
        /// </summary>
        public const string ScheduleGranularity = "ScheduleGranularity";
        public const string ShiftingPeriodEnd = "ShiftingPeriodEnd";
        public const string ShiftingPeriodBegin = "ShiftingPeriodBegin";
        public const string CalendarDateEnd = "CalendarDateEnd";
        public const string CalendarDateBegin = "CalendarDateBegin";
        public const string Calendar = "Calendar";
        public const string AvgDeliveryTime = "AvgDeliveryTime";
        public const string AvgPreparationTime = "AvgPreparationTime";
        public const string RegularSchedule = "RegularSchedule";
        public const string EnableSchedule = "EnableSchedule";
        /// <summary>
        /// This key and UserCat0 further down are the only numbered user-category keys, and both
        /// end in 0; no 1 or higher exists in this class.
        /// </summary>
        public const string UserCatExcluded0 = "UserCatExcluded0";
        public const string PointOfSales = "PointOfSales";
        public const string ZipCodeFilter = "ZipCodeFilter";
        public const string DateBegin = "DateBegin";
        public const string DateEnd = "DateEnd";
        public const string IntfCompatibilityLevel = "IntfCompatibilityLevel";
        /// <summary>
        /// The only numbered parameter key; nothing named ShippingParam2 follows.
        /// </summary>
        public const string ShippingParam1 = "ShippingParam1";
        public const string ShipProcessorCode = "ShipProcessorCode";
        public const string TransportSpeed = "TransportSpeed";
        public const string TransportName = "TransportName";
        public const string TransportType = "TransportType";
        /// <summary>
        /// The weight bounds are declared Max before Min, and like the amount bounds they are two
        /// separate keys.
        /// </summary>
        public const string OrderWeightMax = "OrderWeightMax";
        public const string OrderWeightMin = "OrderWeightMin";
        public const string Description = "Description";
        public const string GeoZone = "GeoZone";
        public const string LangID = "LangID";
        public const string TaxRateCode = "TaxRateCode";
        public const string UserCat0 = "UserCat0";
        /// <summary>
        /// StartRange sits apart from the numbered UpRange keys and is not part of their 1 to 36
        /// sequence.
        /// </summary>
        public const string StartRange = "StartRange";
        public const string PropFlags = "PropFlags";
        public const string ImgFileName = "ImgFileName";
        public const string CountryList = "CountryList";
        /// <summary>
        /// The second task-related key, after TaskState near the top.
        /// </summary>
        public const string TaskComment = "TaskComment";
    }
}
