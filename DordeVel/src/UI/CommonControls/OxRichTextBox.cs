/*
 * Plain WinForms RichTextBox subclass; the constructor adds nothing.
 */
using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
	public class OxRichTextBox : System.Windows.Forms.RichTextBox
	{
		public OxRichTextBox()
		{
		}
	}
}
