#region Directives

using Ox.DataPlug.Application.Services;

using DordeVel;
using System.Linq;

using System.Windows.Forms;
#endregion

namespace Ox.DataPlug.Application.Classes
{
    /// <summary>
    /// Summary description for ExternalService.
    /// </summary>
    public class ExternalService : IExternalService
    {
        /// <summary>
        /// Requests the close.
        /// </summary>
        public void RequestClose()
        {
            // The exit flag is set before closing so the main form's close handling sees a
            // requested exit.
            OxApplication.ExitApp = true;
            Form mainForm = null;
            //browse all opened to get the main form from the name of the main form class
            foreach (Form f in System.Windows.Forms.Application.OpenForms)
            {
                // The form is found by its Name property, so renaming the main form stops this
                // close from happening.
                if (f.Name == "Main")
                {
                    mainForm = f;
                }
            }

            if (mainForm != null)
            {
                mainForm.Close();
            }
        }
    }
}
