using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
	/// <summary>
	/// Boîte numérique de mise à jour.
	/// </summary>
	public class OxNumericUpDown : System.Windows.Forms.NumericUpDown
	{
		/// <summary>
		/// Adds nothing; all behaviour comes from NumericUpDown.
		/// </summary>
		public OxNumericUpDown()
		{
		}
	}
}
