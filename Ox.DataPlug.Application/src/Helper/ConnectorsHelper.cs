namespace Ox.DataPlug.Application.Helper
{
    /// <summary>
    /// Lisy of available connector
    /// </summary>
    public enum ConnectorsHelper
    {
        /// <summary>
        /// None connector
        /// </summary>
        None = 0,
        /// <summary>
        /// Excel connector
        /// </summary>
        Excel,
        /// <summary>
        /// Default connector
        /// </summary>
        Default = 0
    }
}
