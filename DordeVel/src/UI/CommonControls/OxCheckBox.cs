/*
 * Check box that can be made read-only by dropping left-button mouse messages before the base
 * control sees them. All other messages, and every message in design mode, pass through unchanged.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DordeVel.UI.UIInterfaces;

namespace DordeVel.UI.CommonControls
{
    /// <summary>
    /// Summary description for OxCheckBox.
    /// </summary>
    [OxBindingAttribute("Checked")]
    public class OxCheckBox : CheckBox
    {
        // Message Windows
        private const int WM_LBUTTONDOWN = 0x201;		// Left Down
        private const int WM_LBUTTONUP = 0x202;		    // Left Up
        private const int WM_LBUTTONDBLCLK = 0x203;		// Left Double Click

        #region Variables privées

        /// <summary>
        /// Read on every mouse message in WndProc, so changing it takes effect on the next click
        /// without any refresh.
        /// </summary>
        private bool readOnly = false;

        #endregion Variables privées


        #region Properties

        [Category("OxComportement"), Localizable(false), Description("Permet de mettre en lecture seul le control"), DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

        #endregion Properties

        #region Constructors

        public OxCheckBox()
            : base()
        {


        }

        #endregion Constructors

        #region Events

        /// <summary>
        /// Only left down, up and double-click messages are filtered. Keyboard messages and Checked
        /// assignments from code still reach the base control even when ReadOnly is true.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (!DesignMode)
            {
                if (m.Msg == WM_LBUTTONDOWN || m.Msg == WM_LBUTTONUP || m.Msg == WM_LBUTTONDBLCLK)
                {
                    if (!readOnly)
                    {
                        base.WndProc(ref m);
                    }
                }
                else
                    base.WndProc(ref m);

            }
            else
                base.WndProc(ref m);
        }


        #endregion Events
    }
}
