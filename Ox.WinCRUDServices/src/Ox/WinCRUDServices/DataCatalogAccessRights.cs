/*
 * Holds one catalog access-rights record mapped to the CatalogAccessRights table, queried under
 * serializable isolation and ordered by Name ascending. The mapping layer fills the five
 * properties through their attributes. CompareHash reduces those same five values to one hash
 * string, so two records can be compared by their hashes. TriggerInfosData runs before insert and
 * update, and TriggerCheckValnetiaData runs before select, insert, update and delete.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using IxdeNia.Sys.ITCData.Utils.Classes;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Security;
using Ox.WinCRUDServices.Triggers;
using Ox.CRUDServices;
using System.Text;

namespace Ox.WinCRUDServices
{
    [MapInfosOR("CatalogAccessRights", Isolation = TransactionIsolation.ti_Serializable)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = StepExecuteMode.Before)]
    [OrderByMapping("Name", Fields = "Name", OrderByType = TypeOrderBy.ASC)]
    public sealed class DataCatalogAccessRights : BaseInfosData, IDataCatalogAccessRights
    {
        /// <summary>
        /// Each mapped property uses one text for both its column name and its contract member
        /// name, with IgnoreCase set.
        /// </summary>
        [FieldMapping("AccessTypeID")]
        [ContratDataMemberCIL("AccessTypeID", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public int AccessTypeID { get; set; }

        [FieldMapping("Name")]
        [ContratDataMemberCIL("Name", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public string Name { get; set; }

        [FieldMapping("FieldName")]
        [ContratDataMemberCIL("FieldName", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public string FieldName { get; set; }

        [FieldMapping("FieldValue")]
        [ContratDataMemberCIL("FieldValue", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public string FieldValue { get; set; }

        [FieldMapping("Selected")]
        [ContratDataMemberCIL("Selected", Filter = FiltreContratDataMemberType.ForWCF, IgnoreCase = true)]
        public bool Selected { get; set; }

        /// <summary>
        /// Appends the five values in a fixed order with no separator, then hashes the joined text.
        /// For example, AccessTypeID 3, Name "A", FieldName "B", FieldValue null and Selected true
        /// give "3ABTrue", because a null string adds nothing and a bool appends as True or False.
        /// Adding a field or changing the order changes every hash.
        /// </summary>
        public string CompareHash()
        {
            StringBuilder MD5Stream = new StringBuilder();
            MD5Stream.Append(AccessTypeID);
            MD5Stream.Append(Name);
            MD5Stream.Append(FieldName);
            MD5Stream.Append(FieldValue);
            MD5Stream.Append(Selected);
            return SecurityHelper.HashCode(MD5Stream.ToString(), 32);
        }

        public DataCatalogAccessRights(IWSIdentity identity) : base(identity)
        {
        }

        /// <summary>
        /// Parameterless and internal, so only code in this assembly can create a record without an
        /// identity.
        /// </summary>
        internal DataCatalogAccessRights()
        {
        }
    }
}
