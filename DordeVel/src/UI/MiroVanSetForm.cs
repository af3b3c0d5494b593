using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxdeNia.Sys;

namespace DordeVel.UI
{
    /// <summary>
    /// Only sets font autoscaling and a caption. Its InitializeComponent runs after OxForm's
    /// constructor, so these values override the base form's.
    /// </summary>
    public class MiroVanSetForm : OxForm
    {
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "MiroVanSetForm";
        }

        #endregion

        public MiroVanSetForm()
            : base()
        {
            InitializeComponent();
        }
    }
}
