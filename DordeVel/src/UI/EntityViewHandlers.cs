/*
 * Three UI event delegate signatures. Two take EntityViewEventArgs; the third takes
 * PreviewImageFormActionArgs.
 */
namespace DordeVel.UI
{
    #region Source
    public delegate void EntityViewEventHandler(object sender, EntityViewEventArgs e);

    public delegate void EntityViewCallServiceEventHandler(object sender, EntityViewEventArgs e);

    public delegate void PreviewImageFormActionHandler(object sender, PreviewImageFormActionArgs args);
    #endregion
}
