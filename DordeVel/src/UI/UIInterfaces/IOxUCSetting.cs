/*
 * User-control contract backed by an ApplicationSettingsBase, with Save, Reset and Reload and
 * two-phase initialization.
 */
using DordeVel.Configuration;
using System.Configuration;

namespace DordeVel.UI.UIInterfaces
{
    #region Source

    public interface IOxUCSetting : IOxUserControl, IOxControl, IITCSupportInitialize
    {
        void Save();
        void Reset();
        void Reload();
        ApplicationSettingsBase Setting { get; }
    }

    #endregion

}
