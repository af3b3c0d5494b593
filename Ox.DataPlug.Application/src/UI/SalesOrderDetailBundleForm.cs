/*
 * Shows a SalesOrderDetailBundleUserControl for one order detail, and its OK button simply closes
 * the form.
 */
using System;
using System.Windows.Forms;

using DordeVel.UI.CommonControls;

namespace Ox.DataPlug.Application.UI
{
	
	
	public class SalesOrderDetailBundleForm : Form
	{
		public SalesOrderDetailBundleForm(int orderDetailID)
		{
			this.InitializeComponent();
			// This must run after InitializeComponent, because the designer code sets
			// OrderDetailID to 0 and would overwrite the passed ID.
			this.orderDetailBundleUserControl.OrderDetailID = orderDetailID;
		}

		private void OrderDetailBundeForm_Load(object sender, EventArgs e)
		{
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager COMPONENTRESOURCEMANAGER = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderDetailBundleForm));
			okButton = new OxButton();
			orderDetailBundleUserControl = new UC.SalesOrderDetailBundleUserControl();
			SuspendLayout();
			okButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			okButton.Cursor = Cursors.Hand;
			COMPONENTRESOURCEMANAGER.ApplyResources(okButton, "okButton");
			okButton.Name = "okButton";
			okButton.UseVisualStyleBackColor = false;
			okButton.Click += new EventHandler(okButton_Click);
			COMPONENTRESOURCEMANAGER.ApplyResources(orderDetailBundleUserControl, "orderDetailBundleUserControl");
			orderDetailBundleUserControl.Name = "orderDetailBundleUserControl";
			orderDetailBundleUserControl.OrderDetailID = 0;
			COMPONENTRESOURCEMANAGER.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(orderDetailBundleUserControl);
			Controls.Add(okButton);
			Name = "SalesOrderDetailBundleForm";
			Load += new EventHandler(OrderDetailBundeForm_Load);
			ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;

		private OxButton okButton;

		private UC.SalesOrderDetailBundleUserControl orderDetailBundleUserControl;
	}
}
