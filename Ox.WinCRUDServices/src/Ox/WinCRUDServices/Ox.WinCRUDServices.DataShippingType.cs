/*
 * Describes one row of the ShippingType table, with six stored columns: name, external id,
 * external shipping type id and name, account number and a default flag. Each column is read and
 * written through a property that passes straight through to it, and each is filterable by exact
 * match. No load or save logic lives in the class; its attributes give the table, the isolation
 * level and the before-step handlers that run around each query kind. The remaining members fill
 * out IDataShippingType with throwing accessors, some public and some explicit where the interface
 * wants a nullable type. Records are built with a caller identity, or without one from inside the
 * assembly.
 */
using System;

using Ox.Sys.OxServices.Data;

using Ox.Sys.OxSecurity;

using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Utils.Classes;

using Ox.CRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.WinCRUDServices.Triggers;

namespace Ox.WinCRUDServices
{
	/// <summary>
	/// Maps this record to the ShippingType table and runs its transactions at repeatable-read
	/// isolation, so rows read inside one operation cannot change under it before it commits. The
	/// handler attributes below run on every step of their query kind. Insert and update each go
	/// through both handler types, delete and select only through the second.
	/// </summary>
	[MapInfosORAttribute("ShippingType", Isolation = TransactionIsolation.ti_RepeatableRead)]
	[HandlerQueryUpdateAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsertAttribute(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryDeleteAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryInsertAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQuerySelectAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	[HandlerQueryUpdateAttribute(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
	public class DataShippingType : BaseInfosData, IDataShippingType
	{
		/// <summary>
		/// Only fields carrying FieldMapping are stored in the table. Each is also exposed for
		/// exact-match, case-insensitive filtering under the same name.
		/// </summary>
		[FieldMapping("Name")]
		[ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.Exact, IgnoreCase = true)]
		private string name = null;

		/// <summary>
		/// Kept as text and mapped separately from the nullable integer ExternalShippingTypeID
		/// below. Nothing in this class keeps the two in agreement, so a record can hold an
		/// external id string with no numeric id, or the reverse.
		/// </summary>
		[FieldMapping("ExternalID")]
		[ContratDataMemberCIL("ExternalID", Filter = FiltreContratDataMemberType.Exact, IgnoreCase = true)]
		private string externalID = null;

		/// <summary>
		/// Nullable, so a row with no external shipping type gives null here rather than zero.
		/// Callers must check HasValue before using it as a number.
		/// </summary>
		[FieldMapping("ExternalShippingTypeID")]
		[ContratDataMemberCIL("ExternalShippingTypeID", Filter = FiltreContratDataMemberType.Exact, IgnoreCase = true)]
		private int? externalShippingTypeID = null;

		/// <summary>
		/// Held as a string, so an account number such as 00123 keeps its leading zeros, which a
		/// numeric field would drop.
		/// </summary>
		[FieldMapping("AccountNumber")]
		[ContratDataMemberCIL("AccountNumber", Filter = FiltreContratDataMemberType.Exact, IgnoreCase = true)]
		private string accountNumber = null;

		/// <summary>
		/// Paired in meaning with ExternalShippingTypeID, but neither is set or checked from the
		/// other. A row can therefore carry this name while the id is null.
		/// </summary>
		[FieldMapping("ExternalShippingTypeName")]
		[ContratDataMemberCIL("ExternalShippingTypeName", Filter = FiltreContratDataMemberType.Exact, IgnoreCase = true)]
		private string externalShippingTypeName = null;

		/// <summary>
		/// Unlike the other mapped fields, this one is public, so code can change it directly
		/// without going through the IsDefault property. Keep the mapping attributes on the field,
		/// not on the property, since the property is only a pass-through.
		/// </summary>
		[FieldMapping("IsDefault")]
		[ContratDataMemberCIL("IsDefault", Filter = FiltreContratDataMemberType.Exact, IgnoreCase = true)]
		public bool isDefault = false;

		/// <summary>
		/// Plain pass-through to the mapped field. Any check or normalisation added here would be
		/// skipped by code that writes isDefault directly.
		/// </summary>
		public bool IsDefault
		{
			// Writes only this record's field. Setting it true here leaves the flag on other
			// records untouched, because nothing in this class clears a previous default.
			set { isDefault = value; }
			// Returns false for a record built by either constructor until something assigns it,
			// because neither constructor touches the field.
			get { return isDefault; }
		}

		/// <summary>
		/// The accessors below are plain pass-throughs to the mapped fields above. They do no
		/// validation, so null and empty strings are stored as given.
		/// </summary>
		public string ExternalShippingTypeName
		{
			// A null assigned here cannot afterwards be told apart from the declared default. Code
			// reading the property cannot tell a name that was never set from one cleared on
			// purpose.
			set { externalShippingTypeName = value; }
			get { return externalShippingTypeName; }
		}

		/// <summary>
		/// Leading and trailing spaces are kept as given, so " 123" and "123" are stored as two
		/// different values.
		/// </summary>
		public string AccountNumber
		{
			set { accountNumber = value; }
			// Gives null on a new record until a value is assigned, since the field starts as
			// null.
			get { return accountNumber; }
		}

		/// <summary>
		/// Calling GetValueOrDefault() on a null value here gives 0, which looks the same as a real
		/// external id of 0. Compare with null, or test HasValue, to tell the two apart.
		/// </summary>
		public int? ExternalShippingTypeID
		{
			// An int converts implicitly to int?, so ExternalShippingTypeID = 5 needs no cast, and
			// HasValue then reports true. Assigning null clears it again.
			set { externalShippingTypeID = value; }
			get { return externalShippingTypeID; }
		}

		/// <summary>
		/// The setter keeps the exact string passed in, with no trimming and no change of case. Any
		/// case-insensitive comparison therefore comes from the filter attribute on the field, not
		/// from this property.
		/// </summary>
		public string ExternalID
		{
			set { externalID = value; }
			get { return externalID; }
		}

		/// <summary>
		/// Separate from ExternalShippingTypeName. Setting one leaves the other unchanged, so the
		/// local name and the external name can differ freely.
		/// </summary>
		public string Name
		{
			// Renaming changes only this field. ExternalID and ExternalShippingTypeID keep their
			// values, so a record can be renamed while keeping its external identity.
			set { name = value; }
			get { return name; }
		}

		#region NOT_USED
		/// <summary>
		/// Every member in this region throws NotSupportedException on both get and set. They exist
		/// only so the class satisfies IDataShippingType; none of them is backed by a column. Any
		/// code that reads all public properties of this type, such as a reflection-based copier or
		/// serializer, will fail on the first of these it touches. Such code needs to limit itself
		/// to the six mapped members.
		/// </summary>
		public int? PayCOD { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// The Amount series runs from Amount1 to Amount36 with no gaps. It is declared in text
		/// order, so Amount10 to Amount19 sit between Amount1 and Amount2. Code that loops over
		/// these by name fails on the first one it touches.
		/// </summary>
		public double? Amount1 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount10 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount11 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount12 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount13 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount14 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount15 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount16 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount17 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount18 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount19 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount2 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount20 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount21 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount22 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount23 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount24 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount25 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount26 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount27 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount28 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount29 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount3 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount30 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount31 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount32 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount33 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount34 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount35 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount36 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount4 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount5 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount6 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount7 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount8 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? Amount9 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// AmountMax and AmountMin throw like the numbered series, so no amount bound can be read
		/// from or written to this type.
		/// </summary>
		public double? AmountMax { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? AmountMin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public short AvgDeliveryTime { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public short AvgPreparationTime { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string Calendar { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// Like every member of this region, the date members throw on read and write, so no date
		/// range or calendar can be read from or written to a record of this type.
		/// </summary>
		public DateTime? CalendarDateBegin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public DateTime? CalendarDateEnd { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public DateTime? DateBegin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public DateTime? DateEnd { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string Description { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public byte EnableSchedule { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double EqWeightVolume { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int GeoZone { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string ImgFileName { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public byte IntfCompatibilityLevel { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// No language id can be read or set here. Name and ExternalShippingTypeName are the only
		/// names this record stores.
		/// </summary>
		public int? LangID { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int? OrderWeightMax { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int? OrderWeightMin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double Percentage { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// All eight PickUp members, from PickUpAddress to PickUpZipCode, throw. No pick-up
		/// location can be kept on this record.
		/// </summary>
		public string PickUpAddress { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string PickUpCity { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int? PickUpCountryID { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public byte? PickUpMode { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string PickUpName { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string PickUpState { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int? PickUpStateID { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string PickUpZipCode { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string PointOfSales { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// Throws even though it is a plain double, so no default of 0 is ever returned. Code that
		/// expects a zero price gets an exception instead.
		/// </summary>
		public double Price { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int PropFlags { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// RegularSchedule, EnableSchedule, ScheduleGranularity and the two ShiftingPeriod members
		/// all throw, so no schedule can be attached to a record of this type.
		/// </summary>
		public string RegularSchedule { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int RestrictedPriceIdx { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public byte RuleExcludedGroup { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public byte RuleIncludedGroup { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public short ScheduleGranularity { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public short ShiftingPeriodBegin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public short ShiftingPeriodEnd { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string ShippingParam1 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public short ShipProcessorCode { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? StartRange { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int TaskState { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// TaxClassID is already int? and has no explicit form in this class, so class and
		/// interface callers reach this same accessor. TaxRateCode differs: it is int here and has
		/// an int? explicit form below.
		/// </summary>
		public int? TaxClassID { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int TaxRateCode { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string TransportName { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int? TransportSpeed { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int TransportType { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// Public int here. A caller holding an IDataShippingType reaches the int? explicit member
		/// further down instead, and both throw before returning.
		/// </summary>
		public int Type { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// The UpRange series mirrors the Amount series: UpRange1 to UpRange36, declared in the
		/// same text order, all throwing.
		/// </summary>
		public double? UpRange1 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange10 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange11 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange12 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange13 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange14 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange15 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange16 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange17 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange18 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange19 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange2 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange20 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange21 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange22 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange23 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange24 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange25 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange26 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange27 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange28 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange29 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange3 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange30 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange31 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange32 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange33 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange34 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange35 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange36 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange4 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange5 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange6 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange7 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange8 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public double? UpRange9 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// UserCat0 and UserCatExcluded0 are the only members of their kind here. Both throw, both
		/// as public int members and in their int? explicit forms below.
		/// </summary>
		public int UserCat0 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int UserCatExcluded0 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// Throws, so no zip-code restriction is held on this record. CountryList, further down,
		/// throws as well.
		/// </summary>
		public string ZipCodeFilter { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// These are explicit implementations of IDataShippingType members whose types differ from
		/// the public ones above; for example, the interface declares short? where the class
		/// exposes short. A caller holding the interface reaches these, and a caller holding the
		/// class reaches the public ones. Both throw, so neither path can read or write these
		/// values.
		/// </summary>
		short? IDataShippingType.AvgDeliveryTime { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// Reachable only through a cast, as in ((IDataShippingType)record).AvgPreparationTime.
		/// That call throws just as record.AvgPreparationTime does.
		/// </summary>
		short? IDataShippingType.AvgPreparationTime { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		byte? IDataShippingType.EnableSchedule { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		double? IDataShippingType.EqWeightVolume { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.GeoZone { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		byte? IDataShippingType.IntfCompatibilityLevel { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		double? IDataShippingType.Percentage { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// Throws on both the class and interface paths. Sorting a list of these records by
		/// Position fails on the first comparison rather than falling back to a default order.
		/// </summary>
		int? IDataShippingType.Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		double? IDataShippingType.Price { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.PropFlags { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.RestrictedPriceIdx { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		byte? IDataShippingType.RuleExcludedGroup { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		byte? IDataShippingType.RuleIncludedGroup { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		short? IDataShippingType.ScheduleGranularity { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		short? IDataShippingType.ShiftingPeriodBegin { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		short? IDataShippingType.ShiftingPeriodEnd { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// The explicit short? form of ShipProcessorCode. The public short one above throws in the
		/// same way.
		/// </summary>
		short? IDataShippingType.ShipProcessorCode { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.TaskState { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.TaxRateCode { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.TransportType { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// An interface caller reading Type lands here rather than on the public int Type above.
		/// Either way the caller gets NotSupportedException.
		/// </summary>
		int? IDataShippingType.Type { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.UserCat0 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		int? IDataShippingType.UserCatExcluded0 { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		/// <summary>
		/// CountryList and TaskComment are public string members with no explicit counterpart in
		/// this class. Class and interface callers reach this same throwing accessor.
		/// </summary>
		public string CountryList { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public string TaskComment { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		#endregion

		/// <summary>
		/// Passes the caller's identity to the base class. The shipping-type handlers on this class
		/// run on every operation, and this constructor is the only one shown that supplies an
		/// identity.
		/// </summary>
		public DataShippingType(IWSIdentity identity)
            : base(identity)
        { 
        } 

        /// <summary>
        /// Internal parameterless constructor, callable only from this assembly. It supplies no
        /// identity and leaves every mapped field at its declared default: null strings, null
        /// external type id, and IsDefault false.
        /// </summary>
        internal DataShippingType()
        {
        }
  	}
}
