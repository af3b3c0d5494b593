/*
 * SimpleButton subclass adding a UseVisualStyleBackColor flag that is only stored and returned;
 * drawing stays with the base button.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;


namespace DordeVel.UI.CommonControls
{
	/// <summary>
	/// Description résumée de OxButton.
	/// </summary>
	public class OxButton : DevExpress.XtraEditors.SimpleButton
	{
		private bool useVisualStyleBackColor;

		public bool UseVisualStyleBackColor
		{
			get
			{
				return this.useVisualStyleBackColor;
			}
			set
			{
				this.useVisualStyleBackColor = value;
			}
		} 

		public OxButton()
		{
		}


		private void InitializeComponent()
		{
			this.SuspendLayout();
			
		


			this.ResumeLayout(false);

		}
	}
	
}
