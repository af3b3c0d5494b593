namespace Ox.OpenScript.UI
{
    using System;
    using System.Linq;

    /// <summary>
    /// Used to generate GUID in a portable manner (i.e. constant values are resolved at compile time).
    /// </summary>
    internal static class _OpenScriptPlugInGuid
        {
            #region User interface Unique ID, string version.

            /// <summary>Resolver for general settings form GUID.</summary>
            public const string SRGeneralSettings = "GeneralSettings";

            /// <summary>Resolver for product import esolution.</summary>
            public const string SRImportProductWizard = "ImportProductWizard";

            /// <summary>Resolver for order export resolution.</summary>
            public const string SRExportOrdersWizard = "ExportOrdersWizard";

            /// <summary>Resolver for quotation export resolution..</summary>
            public const string SRExportQuotationsWizard = "ExportQuotationsWizard";

            /// <summary>Resolver for user import resolution.</summary>
            public const string SRImportUserWizard = "ImportUserWizard";

            /// <summary>Resolver for update order progress state.</summary>
            public const string SRUpdateOrderProgressStateWizard = "UpdateOrderProgressStateWizard";

            /// <summary>Resolver for scheduler details form.</summary>
            public const string SRSchedulerProcessForm = "SchedulerProcessForm";
            
            /// <summary>Resolver for scheduler history form.</summary>
            public const string SRSchedulerTaskHistoryForm = "SchedulerTaskHistoryForm";

            #endregion

            #region User interface GUID

            /// <summary>Unique ID used to show a form as a dialog.</summary>
            public const string ShowDialogComponent = "895d2d67-a769-4dd7-9567-60c384d56c60";

            /// <summary>Unique ID of general settings form.</summary>
            public const string GeneralSettings = "{1684c813-51f0-4aa2-bbf9-71dcd2729872}";

            /// <summary>Unique ID of import product from file wizard.</summary>
            public const string ImportProductWizard = "{edd8c5d7-719b-454f-a678-9541381b9bb0}";

            /// <summary>Unique ID of export order to file wizard.</summary>
            public const string ExportOrdersWizard = "{5ca2b529-068b-4b66-ab19-3fa35bc28674}";

            /// <summary>Unique ID of export quotation to file wizard.</summary>
            public const string ExportQuotationsWizard = "{3fb34b32-ebae-4136-97cf-c65938b34410}";

            /// <summary>Unique ID of import user from file wizard.</summary>
            public const string ImportUserWizard = "{7a5f4f9d-7e4c-44c1-a9de-64c22405f2d3}";

            /// <summary>Unique ID of scheduler history form.</summary>
            public const string SchedulerTaskHistoryForm = "{d96926aa-8b26-4878-8b3a-2a9bec6fa5c5}";

            /// <summary>Unique ID of scheduler details form.</summary>
            public const string SchedulerProcessForm = "{727CCDFD-586A-459B-BB20-403EFACAFC90}";

            /// <summary>Unique ID of update order progress state wizard.</summary>
            public const string UpdateProgressStateWizard = "{DB354618-16F4-4A8D-B6BF-59AFFD6753E2}";

            #endregion

            #region Toolbar Action resolvers GUID

            /// <summary>
            /// SRActionsScheduler
            /// </summary>
            public const string SRActionsScheduler = "ActionsScheduler";

            /// <summary>
            /// ActionsScheduler
            /// </summary>
            public const string ActionsScheduler = "01BC4981-4BD0-4FF3-928B-2A84F95AD348";

            /// <summary>
            /// SRRestartScheduler
            /// </summary>
            public const string SRRestartScheduler = "RestartScheduler";

            /// <summary>
            /// RestartScheduler
            /// </summary>
            public const string RestartScheduler = "{A07F02BF-F0CC-48CC-9817-FCE0BEFB35A5}";

            /// <summary>
            /// SRStopScheduler
            /// </summary>
            public const string SRStopScheduler = "StopScheduler";

            /// <summary>
            /// StopScheduler
            /// </summary>
            public const string StopScheduler = "{896E4ECA-3A09-4312-8F0A-6C4B9D2B3431}";

            /// <summary>
            /// ForceStart
            /// </summary>
            public const string ForceStart = "{8F27041D-F619-401B-B465-F8F4003933CC}";
            

            #endregion
        }

}
