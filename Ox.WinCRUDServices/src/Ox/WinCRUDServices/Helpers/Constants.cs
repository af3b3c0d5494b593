namespace Ox.WinCRUDServices.Helpers
{
    /// <summary>
    /// Status codes of the results Misc hands back, as the result classes read them (IsError is
    /// status 500).
    /// </summary>
    internal static class Constants
    {
        public const int RestHttpOkCode = 200;
        public const int RestHttpInternalServerErrorCode = 500;
    }
}
