namespace Ox.WinApplicationServices
{
    /// <summary>
    /// Status codes of the results that the quotation download gives back (200, as the order
    /// download gives for an added order and for a cancelled run).
    /// </summary>
    public enum ApplicationServiceStatusCode
    {
        DownloadQuotationOk = 200,
        OperationCanceled = 200
    }
}
