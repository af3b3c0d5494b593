/*
 * Hosts the quotation user control and keeps the window size in application settings. When the
 * form closes, it stores its location and size and asks the control to save its layout.
 */
using System.Windows.Forms;

using DordeVel.UI;

namespace Ox.DataPlug.Application.UI
{
	public class QuotationListForm : OxForm
	{
		public QuotationListForm()
		{
			InitializeComponent();
			// The stored size is applied only when both dimensions are positive, so a zero size
			// keeps the size from the resources.
			if (Properties.Settings.Default.OrderListSize.Width > 0 && Properties.Settings.Default.OrderListSize.Height > 0)
			{
				Size = Properties.Settings.Default.OrderListSize;
			}
		}

		private void QuotationListForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			Properties.Settings.Default.OrderListLocation = Location;
			Properties.Settings.Default.OrderListSize = Size;
			quotationUserControl.SaveLayout();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager COMPONENTRESOURCEMANAGER = new System.ComponentModel.ComponentResourceManager(typeof(QuotationListForm));
			quotationUserControl = new UC.QuotationUserControl();
			((System.ComponentModel.ISupportInitialize)this).BeginInit();
			SuspendLayout();
			COMPONENTRESOURCEMANAGER.ApplyResources(quotationUserControl, "quotationUserControl");
			quotationUserControl.Name = "quotationUserControl";
			COMPONENTRESOURCEMANAGER.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(quotationUserControl);
			Name = "QuotationListForm";
			FormClosed += new FormClosedEventHandler(QuotationListForm_FormClosed);
			((System.ComponentModel.ISupportInitialize)this).EndInit();
			ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;

		private UC.QuotationUserControl quotationUserControl;
	}
}
