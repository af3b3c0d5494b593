/*
 * Holds a user tax class with a name and an external identifier as a mapped record, and hashes the
 * name alone for content comparison.
 */
namespace Ox.WinCRUDServices
{
    using Ox.CommonCRUDServices.Contracts;
    using Ox.CRUDServices;
    using IxdeNia.Sys.ITCData.Data.CIL;
    using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
    using IxdeNia.Sys.ITCData.Data.Query.Classes;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Security;
    using System.Text;

    /// <summary>
    /// Besides the mapping to UserTaxClasses and the before-step trigger registrations, this class
    /// names IDataUserTaxClasses as its contract type. It has no ordering and is not sealed.
    /// </summary>
    [MapInfosOR("UserTaxClasses", Isolation = IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryUpdate(typeof(Triggers.TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(Triggers.TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [ContratDataCIL(typeof(IDataUserTaxClasses))]

    public class DataUserTaxClasses : BaseExternalData, IDataUserTaxClasses
    {
        [FieldMapping("Name")]
        [ContratDataMemberCIL("Name", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string Name { get; set; }

        [FieldMapping("ExternalID")]
        [ContratDataMemberCIL("ExternalID", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string ExternalID { get; set; }

        /// <summary>
        /// Both constructors are internal, so these constructors can be called only from within
        /// this assembly.
        /// </summary>
        internal DataUserTaxClasses() { }

        internal DataUserTaxClasses(IWSIdentity identity) : base(identity) { }

        /// <summary>
        /// Return a hash.
        /// </summary>
        /// <returns></returns>
        public string CompareHash()
        {
            // Only Name is hashed, so two records that differ only in ExternalID give the same
            // hash. A null Name appends nothing and hashes the same as an empty one.
            StringBuilder toBeHashed = new StringBuilder();
            toBeHashed.Append(Name);
            return SecurityHelper.HashCode(toBeHashed.ToString(), 32);
        }
    }
}
