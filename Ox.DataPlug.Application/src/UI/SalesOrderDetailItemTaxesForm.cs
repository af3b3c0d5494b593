/*
 * Shows a SalesOrderDetailItemTaxesUserControl filled from a tax list string and a tax formula,
 * with an OK button that closes the form.
 */
using System;
using System.Windows.Forms;

using IxdeNia.Sys.Utils;
using DordeVel.UI.CommonControls;

namespace Ox.DataPlug.Application.UI
{
	
	
	public class SalesOrderDetailItemTaxesForm : Form
	{
		public SalesOrderDetailItemTaxesForm(string title, string amountTaxList, string taxFormula)
		{
			this.InitializeComponent();
			// A null or empty title keeps the caption applied from the resources.
			if (!STRUtils.IsNullOrEmpty(title))
			{
				Text = title;
			}
			orderDetailItemTaxesUserControl.Init(amountTaxList, taxFormula);
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			base.Close();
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
			System.ComponentModel.ComponentResourceManager COMPONENTRESOURCEMANAGER = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrderDetailItemTaxesForm));
			okButton = new OxButton();
			orderDetailItemTaxesUserControl = new UC.SalesOrderDetailItemTaxesUserControl();
			SuspendLayout();
			COMPONENTRESOURCEMANAGER.ApplyResources(okButton, "okButton");
			okButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			okButton.Cursor = Cursors.Hand;
			okButton.Name = "okButton";
			okButton.UseVisualStyleBackColor = false;
			okButton.Click += new EventHandler(okButton_Click);
			COMPONENTRESOURCEMANAGER.ApplyResources(orderDetailItemTaxesUserControl, "orderDetailItemTaxesUserControl");
			orderDetailItemTaxesUserControl.Name = "orderDetailItemTaxesUserControl";
			COMPONENTRESOURCEMANAGER.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(orderDetailItemTaxesUserControl);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			MaximizeBox = false;
			Name = "SalesOrderDetailItemTaxesForm";
			ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components;

		private OxButton okButton;

		private UC.SalesOrderDetailItemTaxesUserControl orderDetailItemTaxesUserControl;
	}
}
