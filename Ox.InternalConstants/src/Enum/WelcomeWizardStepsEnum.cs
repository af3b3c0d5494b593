/*
 * Wizard steps numbered implicitly from 0 in declaration order and held as short values.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum WelcomeWizardStepsEnum : short
    {
        Authentification,
        ModeSelection,
        ConnectorSelection,
        ConnectorLoading,
        ConnectorConfiguration,
        ProductImport,
        ClientImport,
        ExportOrder,
        StartOperationExecution,
        OperationExecutionInProgress,
        /// <summary>
        /// Welcome is 10 and Done is 29, after the ten members above; inserting or moving a member
        /// shifts every later value.
        /// </summary>
        Welcome, Authentication, ChooseSolution, ChooseSageSolution, ExcelOrERP, SageOM100c, Plugin, PluginsList,
        Configuration, Operations, OperationsProduct, OperationsUser, OperationsOrder, OperationsExecution,
        StartOperation, Execution, SendingItems, SendingCustomers, PullingOrders, Done
    }
}
