namespace Ox.WinApplicationServices.Scheduling
{
    /// <summary>
    /// Status codes of the shop's answers that the uploads test.
    /// </summary>
    public static class CommonResultStatusHandler
    {
        public static class StatusCode
        {
            /// <summary>Success; the answer's data is all there is to report.</summary>
            public const int SuccessNoContentData = 200;
            public const int Error = 500;
            /// <summary>The shop refused the call (no valid session): later calls would fail the same way.</summary>
            public const int DataServiceUnavailable = 503;
        }
    }

    /// <summary>
    /// Sub codes of the shop's answers that let an upload go on after an error (after the entity
    /// sub codes 1001 RecordNotFound to 1004 DuplicateData).
    /// </summary>
    public static class CommonResultSubStatusHandler
    {
        public static class SubStatusCode
        {
            public const int ServiceMaintenance = 1005;
            public const int UnreachableService = 1006;
        }
    }

    /// <summary>
    /// HTTP status codes given to the results the uploads build themselves.
    /// </summary>
    public enum OxEnumHttpStatusCode
    {
        HPSC_200_OK = 200
    }

    /// <summary>
    /// Stage codes an upload reports as progress when it goes on after errors, instead of a count.
    /// </summary>
    public static class OxEnumBackgroundWorker
    {
        public enum ProgressReport
        {
            UploadProductCharacteristics = 1,
            UploadProductRemoteURL = 2,
            UploadBundles = 3
        }
    }

    /// <summary>
    /// Stage codes of the user uploads, reported as progress when they go on after errors.
    /// </summary>
    public enum DataPlugUploadResult
    {
        UploadingUserShippingAddressCustomer = 1
    }
}
