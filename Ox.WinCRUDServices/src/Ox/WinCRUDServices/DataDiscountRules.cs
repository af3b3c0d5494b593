/*
 * Maps one row of the DiscountRules table onto a data object through attributes. The class
 * attributes name the connection provider, the "ConnectionString" configuration key, the table
 * with repeatable-read isolation, and a descending sort on Active. They also attach
 * TriggerInfosData to update and insert, and TriggerCheckValnetiaData to delete, insert, select
 * and update, all with StepExecuteMode.Before. Each public auto-property maps to the column of the
 * same name and is exposed as a contract member under that name, matched case-insensitively.
 * CompareHash joins most of these values into one string and hashes it, giving a fingerprint for
 * telling whether two rule rows carry the same settings.
 */
#region Usings

using System;
using System.Text;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Security;
using Ox.WinCRUDServices.Triggers;
#endregion

namespace Ox.WinCRUDServices
{
	/// <summary>
	/// Insert, update, delete and select each run TriggerCheckValnetiaData after the statement
	/// executes. Insert and update also run TriggerInfosData after the statement. Rows are sorted
	/// by Active, descending.
	/// </summary>
	[ProviderConfigurationQuery(typeof(ITCProviderDataPlugConnexion)),
 	 FileConfigQuery("ConnectionString"),
	 MapInfosORAttribute("DiscountRules",Isolation=IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.ti_RepeatableRead),
	 HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before),
	 HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before),
	 HandlerQueryDelete(typeof(TriggerCheckValnetiaData),StepMode=StepExecuteMode.Before),
     HandlerQueryInsert(typeof(TriggerCheckValnetiaData),StepMode=StepExecuteMode.Before),
     HandlerQuerySelect(typeof(TriggerCheckValnetiaData),StepMode=StepExecuteMode.Before),
     HandlerQueryUpdate(typeof(TriggerCheckValnetiaData),StepMode=StepExecuteMode.Before),
	 OrderByMapping("Active",Fields="Active",OrderByType=TypeOrderBy.DESC)]
	public class DataDiscountRules : BaseExternalData, IDataDiscountRules
	{
		#region Public properties

		/// <summary>
		/// Nullable, so a row may have no start date. In CompareHash a null date adds nothing to
		/// the string, and a set date is written with the current culture's format.
		/// </summary>
		[FieldMapping("DateBegin")]
		[ContratDataMemberCILAttribute("DateBegin", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public DateTime? DateBegin { get; set; }

		/// <summary>
		/// Read the same way as DateBegin; CompareHash appends it right after DateBegin with no
		/// separator between them.
		/// </summary>
		[FieldMapping("DateEnd")]
		[ContratDataMemberCILAttribute("DateEnd", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public DateTime? DateEnd { get; set; }

		/// <summary>
		/// First of ten properties in the DGridDiscountLS series, numbered 0 to 9, each mapped to
		/// its own column. CompareHash appends all ten in index order, so moving a value from one
		/// index to another changes the hash.
		/// </summary>
		[FieldMapping("DGridDiscountLS0")]
		[ContratDataMemberCILAttribute("DGridDiscountLS0", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS0 { get; set; }

		[FieldMapping("DGridDiscountLS1")]
		[ContratDataMemberCILAttribute("DGridDiscountLS1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS1 { get; set; }

		[FieldMapping("DGridDiscountLS2")]
		[ContratDataMemberCILAttribute("DGridDiscountLS2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS2 { get; set; }

		[FieldMapping("DGridDiscountLS3")]
		[ContratDataMemberCILAttribute("DGridDiscountLS3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS3 { get; set; }

		[FieldMapping("DGridDiscountLS4")]
		[ContratDataMemberCILAttribute("DGridDiscountLS4", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS4 { get; set; }

		[FieldMapping("DGridDiscountLS5")]
		[ContratDataMemberCILAttribute("DGridDiscountLS5", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS5 { get; set; }

		[FieldMapping("DGridDiscountLS6")]
		[ContratDataMemberCILAttribute("DGridDiscountLS6", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS6 { get; set; }

		[FieldMapping("DGridDiscountLS7")]
		[ContratDataMemberCILAttribute("DGridDiscountLS7", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS7 { get; set; }

		[FieldMapping("DGridDiscountLS8")]
		[ContratDataMemberCILAttribute("DGridDiscountLS8", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS8 { get; set; }

		[FieldMapping("DGridDiscountLS9")]
		[ContratDataMemberCILAttribute("DGridDiscountLS9", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridDiscountLS9 { get; set; }

		/// <summary>
		/// First of ten DGridLowerStep properties, indexed 0 to 9 like the DGridDiscountLS series.
		/// CompareHash appends them after that whole series, not interleaved with it.
		/// </summary>
		[FieldMapping("DGridLowerStep0")]
		[ContratDataMemberCILAttribute("DGridLowerStep0", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep0 { get; set; }

		[FieldMapping("DGridLowerStep1")]
		[ContratDataMemberCILAttribute("DGridLowerStep1", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep1 { get; set; }

		[FieldMapping("DGridLowerStep2")]
		[ContratDataMemberCILAttribute("DGridLowerStep2", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep2 { get; set; }

		[FieldMapping("DGridLowerStep3")]
		[ContratDataMemberCILAttribute("DGridLowerStep3", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep3 { get; set; }

		[FieldMapping("DGridLowerStep4")]
		[ContratDataMemberCILAttribute("DGridLowerStep4", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep4 { get; set; }

		[FieldMapping("DGridLowerStep5")]
		[ContratDataMemberCILAttribute("DGridLowerStep5", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep5 { get; set; }

		[FieldMapping("DGridLowerStep6")]
		[ContratDataMemberCILAttribute("DGridLowerStep6", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep6 { get; set; }

		[FieldMapping("DGridLowerStep7")]
		[ContratDataMemberCILAttribute("DGridLowerStep7", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep7 { get; set; }

		[FieldMapping("DGridLowerStep8")]
		[ContratDataMemberCILAttribute("DGridLowerStep8", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep8 { get; set; }

		[FieldMapping("DGridLowerStep9")]
		[ContratDataMemberCILAttribute("DGridLowerStep9", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DGridLowerStep9 { get; set; }

		/// <summary>
		/// Reference type, so it can be null; in CompareHash a null and an empty string both add
		/// nothing and give the same hash.
		/// </summary>
		[FieldMapping("DiscountCoupon")]
		[ContratDataMemberCILAttribute("DiscountCoupon", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public string DiscountCoupon { get; set; }

		/// <summary>
		/// CompareHash appends Position, PriceIndex, ProductID and UserID back to back with no
		/// separators.
		/// </summary>
		[FieldMapping("Position")]
		[ContratDataMemberCILAttribute("Position", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public int? Position { get; set; }

		[FieldMapping("ProductID")]
		[ContratDataMemberCILAttribute("ProductID", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public int? ProductID { get; set; }

		[FieldMapping("UserID")]
		[ContratDataMemberCILAttribute("UserID", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public int? UserID { get; set; }

		[FieldMapping("Name")]
		[ContratDataMemberCILAttribute("Name", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public string Name { get; set; }

		[FieldMapping("PriceIndex")]
		[ContratDataMemberCILAttribute("PriceIndex", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public int? PriceIndex { get; set; }

		/// <summary>
		/// Not nullable, unlike most mapped members, so it always adds digits to the hash string,
		/// "0" on a freshly constructed instance.
		/// </summary>
		[FieldMapping("DiscountType")]
		[ContratDataMemberCILAttribute("DiscountType", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public short DiscountType { get; set; }

		[FieldMapping("DiscountValue")]
		[ContratDataMemberCILAttribute("DiscountValue", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public double? DiscountValue { get; set; }

		/// <summary>
		/// Also a non-nullable short, so CompareHash always writes a number for it even when no
		/// grid values are set.
		/// </summary>
		[FieldMapping("GridDiscountType")]
		[ContratDataMemberCILAttribute("GridDiscountType", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public short GridDiscountType { get; set; }

		[FieldMapping("ShowStrikePrice")]
		[ContratDataMemberCILAttribute("ShowStrikePrice", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public bool? ShowStrikePrice { get; set; }

		/// <summary>
		/// Named by the class-level OrderByMapping, so query results are sorted on this column in
		/// descending order. CompareHash leaves it out, so two rows that differ only in Active hash
		/// the same.
		/// </summary>
		[FieldMapping("Active")]
		[ContratDataMemberCILAttribute("Active", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public bool? Active { get; set; }

		[FieldMapping("ProductFamily")]
		[ContratDataMemberCILAttribute("ProductFamily", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public string ProductFamily { get; set; }

		[FieldMapping("OriginalDiscount")]
		[ContratDataMemberCILAttribute("OriginalDiscount", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public string OriginalDiscount { get; set; }

		[FieldMapping("StopProcessingDiscount")]
		[ContratDataMemberCILAttribute("StopProcessingDiscount", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public bool? StopProcessingDiscount { get; set; }

		/// <summary>
		/// CompareHash leaves this value out, so setting or clearing it does not change the hash.
		/// </summary>
		[FieldMapping("Error")]
		[ContratDataMemberCILAttribute("Error", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public string Error { get; set; }

		/// <summary>
		/// CompareHash also leaves this value out, so rows that differ only here compare equal by
		/// hash.
		/// </summary>
		[FieldMapping("ProcessID")]
		[ContratDataMemberCILAttribute("ProcessID", Filter = FiltreContratDataMemberType.All, IgnoreCase = true)]
		public string ProcessID { get; set; }
		
		#endregion

		#region constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="DataDiscountRules"/> class.
		/// </summary>
		public DataDiscountRules()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DataDiscountRules"/> class.
		/// </summary>
		/// <param name="identity">The identity.</param>
		internal DataDiscountRules(IWSIdentity identity) : base(identity)
		{
		}

		#endregion

		#region Public method

        /// <summary>
        /// Returns a hash of the rule's settings rather than of the whole row. The columns left out
        /// are Active, Error and ProcessID. Two instances with the same hash string are treated as
        /// carrying the same rule values.
        /// </summary>
        public string CompareHash()
        {
            // The fields are concatenated with no delimiter, so the string is not split back into
            // values. For example, Position 1 with PriceIndex 23 and Position 12 with PriceIndex 3
            // both contribute "123".
            StringBuilder strHash = new StringBuilder();

            // Calling ToString on a null DateTime? returns an empty string. A set date is
            // formatted with the current thread culture, so the same date can hash differently
            // under different cultures.
            strHash.Append(this.DateBegin.ToString());
            strHash.Append(this.DateEnd.ToString());
            // A double? goes through Append(object). A null value boxes to null and appends
            // nothing, and a set value is formatted with the current culture, for example 2.5 as
            // "2.5" or "2,5".
            strHash.Append(this.DGridDiscountLS0);
            strHash.Append(this.DGridDiscountLS1);
            strHash.Append(this.DGridDiscountLS2);
            strHash.Append(this.DGridDiscountLS3);
            strHash.Append(this.DGridDiscountLS4);
            strHash.Append(this.DGridDiscountLS5);
            strHash.Append(this.DGridDiscountLS6);
            strHash.Append(this.DGridDiscountLS7);
            strHash.Append(this.DGridDiscountLS8);
            strHash.Append(this.DGridDiscountLS9);
            strHash.Append(this.DGridLowerStep0);
            strHash.Append(this.DGridLowerStep1);
            strHash.Append(this.DGridLowerStep2);
            strHash.Append(this.DGridLowerStep3);
            strHash.Append(this.DGridLowerStep4);
            strHash.Append(this.DGridLowerStep5);
            strHash.Append(this.DGridLowerStep6);
            strHash.Append(this.DGridLowerStep7);
            strHash.Append(this.DGridLowerStep8);
            strHash.Append(this.DGridLowerStep9);
            // Strings are appended as they are. Null appends nothing, so a null coupon and an
            // empty coupon produce the same hash.
            strHash.Append(this.DiscountCoupon);
            strHash.Append(this.Name);
            strHash.Append(this.Position);
            strHash.Append(this.PriceIndex);
            strHash.Append(this.ProductID);
            strHash.Append(this.UserID);
            // DiscountType and GridDiscountType are plain shorts, so they always write at least
            // one digit. The nullable values around them may write nothing.
            strHash.Append(this.DiscountType);
            strHash.Append(this.DiscountValue);
            strHash.Append(this.GridDiscountType);
            // A bool? appends "True" or "False" when set and nothing when null, so null and unset
            // give the same contribution.
            strHash.Append(this.ShowStrikePrice);
            strHash.Append(this.ProductFamily);
            strHash.Append(this.OriginalDiscount);
            // This is the last value appended. Active, Error and ProcessID are deliberately absent
            // from the list above.
            strHash.Append(this.StopProcessingDiscount);          

            // The combined string and the argument 32 are passed as they are to
            // SecurityHelper.HashCode, whose result is returned unchanged.
            return SecurityHelper.HashCode(strHash.ToString(), 32);
        }
		#endregion


        public int? TaskState
        {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        public int? Type
        {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        public byte? SubType
        {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        public byte? DGridType
        {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }

        public int? FamilyCatID
        {
            get {
                throw new NotImplementedException();
            }
            set {
                throw new NotImplementedException();
            }
        }
    }
}
