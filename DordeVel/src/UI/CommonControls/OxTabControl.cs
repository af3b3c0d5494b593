/*
 * A TabControl whose tab headers can be hidden. When OngletsVible is false, at run time or in the
 * designer with InDesign set, the pages fill the whole control. Changing either property recreates
 * the handle so the layout picks up the new area.
 */
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using System.ComponentModel;

namespace DordeVel.UI.CommonControls {
    public class OxTabControl : TabControl {
        bool inDesign = false;
        bool ongletsVible = true;

        public OxTabControl() {

        }


        [Category("ITCTools.ITCApparence")]
        [DefaultValue(true)]
        public bool OngletsVible {
            get { return ongletsVible; }
            set {
                ongletsVible = value;
                RecreateHandle();
            }
        }

        [Category("ITCTools.ITCApparence")]
        [DefaultValue(false)]
        public bool InDesign {
            get { return inDesign; }
            set {
                inDesign = value;
                RecreateHandle();
            }
        }

        /// <summary>
        /// Returns a rectangle at 0,0 with the control's full width and height instead of the area
        /// below the tabs.
        /// </summary>
        public override System.Drawing.Rectangle DisplayRectangle {
            get {
                if (!ongletsVible && (!DesignMode || inDesign)) {
                    Rectangle r = new Rectangle();
                    r.Width = Width;
                    r.Height = Height;
                    return r;
                } else return base.DisplayRectangle;
            }
        }
    }

}
