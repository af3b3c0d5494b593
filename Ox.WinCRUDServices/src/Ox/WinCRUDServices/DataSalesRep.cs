/*
 * Holds one sales representative record, with a code, first and last name, e-mail and a deletion
 * flag, as fields mapped for the data layer. Each field is exposed through a plain get/set
 * property. CompareHash builds a content hash from the name and e-mail only, leaving the code and
 * the deletion flag out.
 */
namespace Ox.WinCRUDServices
{
    using Ox.CommonCRUDServices.Contracts;
    using Ox.CRUDServices.Contracts;
    using Ox.CRUDServices;
    using IxdeNia.Sys.ITCData.Data.CIL;
    using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
    using IxdeNia.Sys.ITCData.Data.Query.Classes;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Security;
    using System;
    using System.Text;

    /// <summary>
    /// The class is mapped to SalesRep with read-uncommitted isolation and has the same before-step
    /// trigger registrations as the other mapped classes here. Results are ordered by Code
    /// descending.
    /// </summary>
    [MapInfosOR("SalesRep", Isolation = IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryUpdate(typeof(Triggers.TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Triggers.TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [OrderByMapping("Code", Fields = "Code", OrderByType = IxdeNia.Sys.ITCData.Data.ExpertSQL.TypeOrderBy.DESC)]
    public sealed class DataSalesRep : BaseExternalData, IDataSalesRep
    {
        /// <summary>
        /// Code is the field used for ordering, but it is not part of CompareHash.
        /// </summary>
        [FieldMapping("Code")]
        [ContratDataMemberCIL("Code", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private string code;

        [FieldMapping("FirstName")]
        [ContratDataMemberCIL("FirstName", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private string firstName;

        [FieldMapping("LastName")]
        [ContratDataMemberCIL("LastName", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private string lastName;

        [FieldMapping("Email")]
        [ContratDataMemberCIL("Email", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private string email;

        /// <summary>
        /// ToDelete is stored and mapped like the other fields but does not affect the hash.
        /// </summary>
        [FieldMapping("ToDelete")]
        [ContratDataMemberCIL("ToDelete", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        private bool toDelete;

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string FirstName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public string LastName
        {
            get { return lastName; }
            set { lastName = value; }
        }

        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        public bool ToDelete
        {
            get { return toDelete; }
            set { toDelete = value; }
        }

        /// <summary>
        /// Calculate a hash for the sales rep
        /// </summary>
        /// <returns></returns>
        public string CompareHash()
        {
            // FirstName, LastName and Email are joined without separators, and a null string
            // appends nothing. So Ann, Lee and a null e-mail give AnnLee, the same text as Ann,
            // Lee and an empty e-mail.
            StringBuilder toBeHashed = new StringBuilder();
            toBeHashed.Append(FirstName);
            toBeHashed.Append(LastName);
            toBeHashed.Append(Email);

            // The joined text and 32 go to SecurityHelper.HashCode, and its result is returned
            // unchanged.
            return SecurityHelper.HashCode(toBeHashed.ToString(), 32);
        }


        /// <summary>
        /// The identity goes to the base class; the internal constructor takes none.
        /// </summary>
        public DataSalesRep(IWSIdentity identity) : base(identity) { }
        internal DataSalesRep() { }
    }
}
