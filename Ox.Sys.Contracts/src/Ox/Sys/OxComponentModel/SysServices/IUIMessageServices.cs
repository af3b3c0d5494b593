namespace Ox.Sys.OxComponentModel.SysServices
{
    /// <summary>
    /// Interface IUIMessageServices.
    /// </summary>
    public interface IUIMessageServices  {
        /// <summary>
        /// procedure ProcessMessage.
        /// </summary>
        void ProcessMessage();
    }

}
