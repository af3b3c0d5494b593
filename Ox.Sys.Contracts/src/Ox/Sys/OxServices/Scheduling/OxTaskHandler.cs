namespace Ox.Sys.OxServices.Scheduling
{
    /// <summary>
    /// Delegates OxTaskHandler.
    /// </summary>
    public delegate void OxTaskHandler(object sender, IOxTaskHandlerArgs args);
}
