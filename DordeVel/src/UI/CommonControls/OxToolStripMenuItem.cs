/*
 * Derives from MenuStrip and adds nothing beyond a constructor calling the base one.
 */
using System.Windows.Forms;

namespace DordeVel.UI.CommonControls {
    public class OxToolStripMenuItem : MenuStrip {

        public OxToolStripMenuItem():base() {
        }
    }

}
