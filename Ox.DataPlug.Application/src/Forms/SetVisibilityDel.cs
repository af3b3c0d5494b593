namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// set visibility
    /// </summary>
    /// <param name="input">control visibility to set</param>
    public delegate void SetVisibilityDel(bool input);

    /// <summary>
    /// Get check box value
    /// </summary>
    /// <returns></returns>
    public delegate bool GetCheckBoxValueDel();
}
