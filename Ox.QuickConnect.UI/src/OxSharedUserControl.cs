/*
 * A user control that carries an account ID and shared operation settings. Its validate and
 * connection-test hooks return true unless a subclass overrides them.
 */
using System.Windows.Forms;
using Ox.Sys.OxComponentModel.OxPlugIn;
namespace Ox.QuickConnect.UI
{
    public class OxSharedUserControl : UserControl
    {
        public int AccountID { get; set; }
        public virtual bool UserValidate()
        {
            return true;
        }
        /// <summary>
        /// Specific Settings for QuickConnect Operations
        /// </summary>
        public SharedOperationsSettings OperationsSettings { get; set; }

        public virtual bool TestConnectionIsValid()
        {
            return true;
        }
    }
}
