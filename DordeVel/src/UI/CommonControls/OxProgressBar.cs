using System.Windows.Forms;

namespace DordeVel.UI.CommonControls
{
	/// <summary>
	/// Standard ProgressBar with no behaviour added in this class.
	/// </summary>
	public class OxProgressBar : ProgressBar
	{
		public OxProgressBar()
		{
		}


		#region Code généré par le Concepteur de composants

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion
	}
}
