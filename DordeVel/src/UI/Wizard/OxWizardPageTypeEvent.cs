/*
 * Internal enum that tells the after-switch and before-switch page events apart.
 */
namespace DordeVel.UI.Wizard
{
    #region Source
    enum OxWizardPageTypeEvent
    {
        DoOnAfterSwitchPages,
        DoOnBeforeSwitchPages
    }
    #endregion
}
