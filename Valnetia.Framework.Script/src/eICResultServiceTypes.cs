namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Status codes of a script run's result, as <see cref="Ox.Sys.OxServices.ResultService"/> reads
    /// them (IsOk, IsWarning, IsError).
    /// </summary>
    public enum eICResultServiceTypes
    {
        Success = 200,
        Warning = 300,
        Error = 500
    }
}
