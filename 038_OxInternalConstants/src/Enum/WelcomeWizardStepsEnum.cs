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
        OperationExecutionInProgress
    }
}
