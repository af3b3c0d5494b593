using System;
using System.Windows.Forms;
using System.Drawing.Design;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI.Wizard
{
    #region Source
    /// <summary>
    /// Flags: a background worker may run before, after, or both sides of a page switch.
    /// </summary>
    [Flags()]
    [Serializable()]
    public enum WizardPageBackgroundWorker
    {
        None = 0,
        AfterSwitchPages = 1,
        BeforeSwitchPages = 2
    }

	/// <summary>
	/// Explicit values fix the numbers of the page styles.
	/// </summary>
	public enum OxWizardPageStyle {
		Standard = 0
		,Welcome =1
		,Finish = 2
		,Custom = 3
	}

    public enum SwithMode
    {
        Next = 0,
        Back = 1
    }

    #endregion

}
