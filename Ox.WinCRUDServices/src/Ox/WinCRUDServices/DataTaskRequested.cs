/*
 * Describes one requested task row as auto-properties mapped for the data layer. The row holds its
 * ValnetiaID, file name, numeric and text process step, information text, result and process id.
 * Unlike the other mapped classes here, it derives from BaseInfosData and names its own provider
 * and connection-string configuration. It declares no ordering and no hash.
 */
namespace Ox.WinCRUDServices
{
    using Ox.CommonCRUDServices.Contracts;
    using Ox.CRUDServices;
    using Ox.CRUDServices.Contracts;
    using IxdeNia.Sys.ITCData.Data.CIL;
    using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
    using IxdeNia.Sys.ITCData.Data.Query.Classes;
    using IxdeNia.Sys.ITCData.Data.Query.Configuration;
    using Ox.Sys.OxSecurity;
    using Ox.WinCRUDServices.Triggers;

    /// <summary>
    /// Batches status for interface.
    /// </summary>
    [ProviderConfigurationQuery(typeof(Ox.Sys.OxServices.Data.ITCProviderDataPlugConnexion))]
    [FileConfigQuery("ConnectionString")]
    [MapInfosOR("TaskRequested", Isolation = IxdeNia.Sys.ITCData.Utils.Classes.TransactionIsolation.ti_ReadUncommitted)]
    [HandlerQueryUpdate(typeof(TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerInfosData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryDelete(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryInsert(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQuerySelect(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    [HandlerQueryUpdate(typeof(TriggerCheckValnetiaData), StepMode = IxdeNia.Sys.ITCData.Data.Query.Classes.StepExecuteMode.Before)]
    public sealed class DataTaskRequested : BaseInfosData, IDataTaskRequested
    {
        /// <summary>
        /// ValnetiaID is declared and mapped on this class itself as an auto-property.
        /// </summary>
        [FieldMapping("ValnetiaID")]
        [ContratDataMemberCIL("ValnetiaID", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int ValnetiaID { get; set; }

        /// <summary>
        /// FileName, Infos and Result are free strings with no length or null check in this class.
        /// </summary>
        [FieldMapping("FileName")]
        [ContratDataMemberCIL("FileName", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string FileName { get; set; }

        /// <summary>
        /// ProcessStep and ProcessStepTxt are separate columns. Setting one does not update the
        /// other, so callers must keep them consistent.
        /// </summary>
        [FieldMapping("ProcessStep")]
        [ContratDataMemberCIL("ProcessStep", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public int ProcessStep { get; set; }

        [FieldMapping("Infos")]
        [ContratDataMemberCIL("Infos", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string Infos { get; set; }

        [FieldMapping("ProcessStepTxt")]
        [ContratDataMemberCIL("ProcessStepTxt", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string ProcessStepTxt { get; set; }

        [FieldMapping("Result")]
        [ContratDataMemberCIL("Result", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string Result { get; set; }

        /// <summary>
        /// ProcessID is a string column, unlike the numeric ValnetiaID and ProcessStep.
        /// </summary>
        [FieldMapping("ProcessID")]
        [ContratDataMemberCIL("ProcessID", Filter = IxdeNia.Sys.ITCData.Data.CIL.FiltreContratDataMemberType.AlwaysOn, IgnoreCase = true)]
        public string ProcessID { get; set; }

        /// <summary>
        /// The identity is passed to BaseInfosData and no property is set here, so each one keeps
        /// its default of zero or null until it is assigned.
        /// </summary>
        public DataTaskRequested(IWSIdentity identity)
            : base(identity)
        {
        }

        //this parameterless constructor is mandatory for its usage with CIL
        internal DataTaskRequested()
        {
        }
    }
}
