/*
 * Plain WinForms Panel subclass; the constructor adds nothing.
 */
using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
	/// <summary>
	/// OxPanel
	/// </summary>
	public class OxPanel : System.Windows.Forms.Panel
	{
		public OxPanel()
		{
		}
	}
}
