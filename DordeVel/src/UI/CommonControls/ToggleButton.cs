using System;
using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
    /// <summary>
    /// Two-state push button (a check box shown as a button): Active when pressed, Inactive otherwise.
    /// </summary>
    public class ToggleButton : CheckBox
    {
        public delegate void ToggleButtonStateChanged(object sender, EventArgs e);

        public enum ToggleButtonState
        {
            Inactive,
            Active
        }

        /// <summary>
        /// Raised each time the state changes.
        /// </summary>
        public event ToggleButtonStateChanged StateChanged;

        public ToggleButton()
            : base()
        {
            Appearance = Appearance.Button;
        }

        public ToggleButtonState ToggleState
        {
            get { return Checked ? ToggleButtonState.Active : ToggleButtonState.Inactive; }
            set { Checked = value == ToggleButtonState.Active; }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleButtonStateChanged handler = StateChanged;
            if (handler != null) handler(this, e);
        }
    }
}
