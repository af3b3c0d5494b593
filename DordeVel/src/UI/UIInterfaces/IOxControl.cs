namespace DordeVel.UI.UIInterfaces
{
    #region Source
    /// <summary>
    /// Marks the controls of the framework.
    /// </summary>
    public interface IOxControl
    {
    }

    /// <summary>
    /// Marks the user controls of the framework.
    /// </summary>
    public interface IOxUserControl
    {
    }

    /// <summary>
    /// Marks the windows of the framework; a remote proxy owner of an SDI window must be one.
    /// </summary>
    public interface IOxForm
    {
    }
    #endregion
}
