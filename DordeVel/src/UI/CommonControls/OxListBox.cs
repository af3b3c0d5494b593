/*
 * Plain WinForms ListBox subclass; the constructor adds nothing.
 */
using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
	public class OxListBox : System.Windows.Forms.ListBox
	{
		public OxListBox()
		{			
		}
	}
}
