/*
 * Plain WinForms ComboBox subclass; the constructor adds nothing.
 */
#region Using Directives

using System.Windows.Forms;
using DevExpress.XtraEditors;

#endregion Using Directives

namespace DordeVel.UI.CommonControls
{
    public class OxComboBox : System.Windows.Forms.ComboBox 
	{
		public OxComboBox()
		{
		}
	}
}
