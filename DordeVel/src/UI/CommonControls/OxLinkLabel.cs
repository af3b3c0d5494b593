/*
 * A LinkLabel subclass that adds nothing beyond an empty constructor.
 */
namespace DordeVel.UI.CommonControls {

    public class OxLinkLabel : System.Windows.Forms.LinkLabel {

        public OxLinkLabel() {
        }
    }
}
