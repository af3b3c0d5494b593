/*
 * Maps one row of the UsersAddresses table onto the user-address contracts by means of attributes.
 * The provider and connection-string attributes select the data source, and MapInfosOR names the
 * table and runs its transactions at serializable isolation. Each FieldMapping property binds to
 * the column with the same name. The Before handlers declared on the class run ahead of each
 * matching query, in the combinations that its summary lists. CompareHash reduces the address
 * values to one hash, so two instances can be compared by content. The two constructors differ
 * only in whether an identity is passed to BaseExternalData.
 */
using System;
using System.Text;
using Ox.Sys.OxServices.Security;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.CRUDServices;
using IxdeNia.Sys.ITCData.Data.Query;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// The Before handlers run ahead of the matching query. Inserts and updates pass through both
    /// TriggerInfosData and TriggerCheckValnetiaData, while selects and deletes pass only through
    /// TriggerCheckValnetiaData.
    /// </summary>
    [ProviderConfigurationQuery(typeof(Sys.OxServices.Data.ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [MapInfosOR("UsersAddresses", Isolation = TransactionIsolation.ti_Serializable)]
    [HandlerQueryUpdate(typeof(Triggers.TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Triggers.TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(Ox.CRUDServices.TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    public sealed class DataUserAddresses : BaseExternalData, Ox.CommonCRUDServices.Contracts.IDataUserAddresses, IDataPlugUserAddresses
    {
        #region Contract members without a column
        // Not mapped: the table has no column for these.
        public string BillingTitle { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays distinct from 0. As with BillingTitle and CountryID,
        /// nothing here reads it from the table or writes it there, and CompareHash ignores it.
        /// </summary>
        public byte? Civility { get; set; }
        /// <summary>
        /// Held apart from CountryISOCode, and no code here keeps the two in step.
        /// </summary>
        public int? CountryID { get; set; }
        #endregion

        #region Contract

        /// <summary>
        /// UsersAddresses.UserID
        /// </summary>
        [FieldMapping("UserID")]
        [ContratDataMemberCIL("UserID", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public Int32 UserID { get; set; }
        /// <summary>
        /// UsersAddresses.AddrLabel
        /// </summary>
        [FieldMapping("AddrLabel")]
        [ContratDataMemberCIL("AddrLabel", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddrLabel { get; set; }
        /// <summary>
        /// UsersAddresses.Title
        /// </summary>
        [FieldMapping("Title")]
        [ContratDataMemberCIL("Title", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String Title { get; set; }
        /// <summary>
        /// UsersAddresses.Address
        /// </summary>
        [FieldMapping("Address")]
        [ContratDataMemberCIL("Address", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String Address { get; set; }
        /// <summary>
        /// UsersAddresses.FirstName
        /// </summary>
        [FieldMapping("FirstName")]
        [ContratDataMemberCIL("FirstName", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String FirstName { get; set; }
        /// <summary>
        /// UsersAddresses.LastName
        /// </summary>
        [FieldMapping("LastName")]
        [ContratDataMemberCIL("LastName", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String LastName { get; set; }
        /// <summary>
        /// UsersAddresses.City
        /// </summary>
        [FieldMapping("City")]
        [ContratDataMemberCIL("City", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String City { get; set; }
        /// <summary>
        /// UsersAddresses.CountryISOCode
        /// </summary>
        [FieldMapping("CountryISOCode")]
        [ContratDataMemberCIL("CountryISOCode", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String CountryISOCode { get; set; }
        /// <summary>
        /// UsersAddresses.Company
        /// </summary>
        [FieldMapping("Company")]
        [ContratDataMemberCIL("Company", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String Company { get; set; }
        /// <summary>
        /// UsersAddresses.State
        /// </summary>
        [FieldMapping("State")]
        [ContratDataMemberCIL("State", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String State { get; set; }
        /// <summary>
        /// UsersAddresses.Phone
        /// </summary>
        [FieldMapping("Phone")]
        [ContratDataMemberCIL("Phone", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String Phone { get; set; }
        /// <summary>
        /// UsersAddresses.ZipCode
        /// </summary>
        [FieldMapping("ZipCode")]
        [ContratDataMemberCIL("ZipCode", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String ZipCode { get; set; }
        /// <summary>
        /// UsersAddresses.AddressBuilding
        /// </summary>
        [FieldMapping("AddressBuilding")]
        [ContratDataMemberCIL("AddressBuilding", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressBuilding { get; set; }
        /// <summary>
        /// UsersAddresses.AddressFloor
        /// </summary>
        [FieldMapping("AddressFloor")]
        [ContratDataMemberCIL("AddressFloor", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressFloor { get; set; }
        /// <summary>
        /// UsersAddresses.AddressOtherInfo
        /// </summary>
        [FieldMapping("AddressOtherInfo")]
        [ContratDataMemberCIL("AddressOtherInfo", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressOtherInfo { get; set; }
        /// <summary>
        /// UsersAddresses.AddressStreet
        /// </summary>
        [FieldMapping("AddressStreet")]
        [ContratDataMemberCIL("AddressStreet", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressStreet { get; set; }
        /// <summary>
        /// UsersAddresses.AddressL1
        /// </summary>
        [FieldMapping("AddressL1")]
        [ContratDataMemberCIL("AddressL1", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressL1 { get; set; }
        /// <summary>
        /// UsersAddresses.AddressL2
        /// </summary>
        [FieldMapping("AddressL2")]
        [ContratDataMemberCIL("AddressL2", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressL2 { get; set; }
        /// <summary>
        /// UsersAddresses.AddressL3
        /// </summary>
        [FieldMapping("AddressL3")]
        [ContratDataMemberCIL("AddressL3", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressL3 { get; set; }
        /// <summary>
        /// UsersAddresses.AddressL4
        /// </summary>
        [FieldMapping("AddressL4")]
        [ContratDataMemberCIL("AddressL4", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public String AddressL4 { get; set; }
        /// <summary>
        /// UsersAddresses.ToDelete
        /// </summary>
        [FieldMapping("ToDelete")]
        [ContratDataMemberCIL("ToDelete", Filter = FiltreContratDataMemberType.Protitx, IgnoreCase=true)]
        public Boolean ToDelete { get; set; }

        #endregion

        #region Ctor
        /// <summary>
        /// Initialize a new instance if <see cref="DataUserAddresses"/>.
        /// </summary>
        public DataUserAddresses(Ox.Sys.OxSecurity.IWSIdentity identity)
            : base(identity)
        {
        }

        /// <summary>
        /// Parameterless and internal, so only code in this assembly can create an instance without
        /// an identity. It chains to the base parameterless constructor rather than to
        /// base(identity).
        /// </summary>
        internal DataUserAddresses()
        {
        }
        #endregion

        #region Other methods
        /// <summary>
        /// Joins the address values into one string and hashes it, so instances with equal values
        /// give equal results. AddressL1 to AddressL4, ToDelete and the three unmapped members are
        /// not appended, so editing only those leaves the result unchanged.
        /// </summary>
        public string CompareHash()
        {
            // A new builder is made on each call, so the method keeps no state between calls and
            // reads only the current property values.
            var sb = new StringBuilder();

            // Values are joined with no separator, so only the combined text counts. FirstName
            // "Ann" with LastName "Lee" produces the same text as FirstName "AnnL" with LastName
            // "ee". A null string appends nothing, so a null value and an empty one give the same
            // result.
            sb.Append(FirstName);
            sb.Append(LastName);
            sb.Append(Address);
            sb.Append(AddressBuilding);
            sb.Append(AddressFloor);
            sb.Append(AddressStreet);
            sb.Append(AddressOtherInfo);
            sb.Append(Phone);
            sb.Append(City);
            sb.Append(ZipCode);
            sb.Append(State);
            // The append order is part of the result. Swapping two of these lines changes the hash
            // for the same data, so a hash computed before such a change will not match one
            // computed after it.
            sb.Append(Title);
            sb.Append(Company);
            sb.Append(CountryISOCode);
            sb.Append(AddrLabel);
            // UserID is an int and is appended in its text form, so user 42 adds "42" after the
            // AddrLabel text.
            sb.Append(UserID);

            // Returns SecurityHelper.HashCode's result for the joined text, passing 32 unchanged
            // as its second argument. No further step follows the join.
            return SecurityHelper.HashCode(sb.ToString(), 32);
        }

        #endregion
    }
}
