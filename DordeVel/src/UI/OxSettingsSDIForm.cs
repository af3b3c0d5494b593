using System;
using System.Drawing;
using System.Windows.Forms;
using Ox.Sys;
using Ox.Sys.ModelException;

namespace DordeVel.UI
{
    /// <summary>
    /// Saved place of one SDI window type: its location, size and window state, applied again the
    /// next time a window of the type opens.
    /// </summary>
    [Serializable]
    public class OxSettingsSDIForm : OxObject
    {
        private Type typeOfSDIForm;
        private Point location;
        private Size size;
        private FormWindowState windowState;
        private bool saved;

        public OxSettingsSDIForm(Type typeOfSDIForm)
        {
            CheckTypeSDIForm(typeOfSDIForm);
            this.typeOfSDIForm = typeOfSDIForm;
        }

        /// <summary>
        /// Only window types are accepted.
        /// </summary>
        public static void CheckTypeSDIForm(Type typeOfSDIForm)
        {
            if (typeOfSDIForm == null)
                throw new OxArgumentNullException("typeOfSDIForm");
            if (!typeof(Form).IsAssignableFrom(typeOfSDIForm))
                throw new OxArgumentException("typeOfSDIForm is not a Form : " + typeOfSDIForm.FullName);
        }

        /// <summary>
        /// Records the place of the window; a minimized window keeps the place it had before.
        /// </summary>
        public void SetSettingsSDIForm(Form sdiForm)
        {
            if (sdiForm.WindowState == FormWindowState.Minimized)
                return;
            this.windowState = sdiForm.WindowState;
            Rectangle bounds = sdiForm.WindowState == FormWindowState.Normal ? sdiForm.Bounds : sdiForm.RestoreBounds;
            this.location = bounds.Location;
            this.size = bounds.Size;
            this.saved = true;
        }

        /// <summary>
        /// Puts the window back where it was saved; a window never saved, or saved out of every
        /// screen, goes to defaultLocation.
        /// </summary>
        public void AppliedSettingsSDIForm(Form sdiForm, Point defaultLocation)
        {
            if (!this.saved)
            {
                sdiForm.Location = defaultLocation;
                return;
            }
            sdiForm.StartPosition = FormStartPosition.Manual;
            if (sdiForm.FormBorderStyle == FormBorderStyle.Sizable || sdiForm.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                sdiForm.Size = this.size;
            bool visible = false;
            foreach (Screen screen in Screen.AllScreens)
                visible |= screen.WorkingArea.IntersectsWith(new Rectangle(this.location, this.size));
            sdiForm.Location = visible ? this.location : defaultLocation;
            sdiForm.WindowState = this.windowState;
        }
    }
}
