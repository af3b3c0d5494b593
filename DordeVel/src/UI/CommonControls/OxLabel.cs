/*
 * A Label subclass that adds nothing beyond an empty constructor.
 */
namespace DordeVel.UI.CommonControls {

    public class OxLabel : System.Windows.Forms.Label {

        public OxLabel() {
        }
    }

}
