namespace Ox.Sys.OxServices.Contracts
{
    /// <summary>
    /// Status codes of a service result.
    /// </summary>
    public static class WSStatusCodes
    {
        public const int Ok = 200;
        public const int InternalError = 500;
    }
}
