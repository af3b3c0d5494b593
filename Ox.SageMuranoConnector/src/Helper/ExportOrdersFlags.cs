namespace Ox.SageMuranoConnector.Helper
{
    /// <summary>
    /// Import mode written to the TipoImportacionIME column of the ERP's TmpIME_* tables.
    /// </summary>
    internal enum InportationType : short
    {
        /// <summary>
        /// The document is created, or modified when it already exists.
        /// </summary>
        IncludeModifyDoc = 1
    }

    /// <summary>
    /// Bits of an order's OrderFlags read by the export.
    /// </summary>
    [System.Flags]
    internal enum InternalFlags : int
    {
        None = 0,
        /// <summary>
        /// The order was paid through a child order; the export then takes the customer's VAT
        /// indicator.
        /// </summary>
        IsPayedFromChild = 4096
    }
}
