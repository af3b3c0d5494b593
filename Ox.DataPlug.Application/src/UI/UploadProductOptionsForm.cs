/*
 * Edits three product-upload flags on InnerServicesHelper.DataAccount. The constructor loads the
 * flags into check boxes, OK writes all three back and calls SaveAccountData, and Cancel closes
 * without writing. The never-create and do-not-modify boxes are enabled only while the synchronize
 * box is checked.
 */
using System;
using System.Windows.Forms;

using Ox.DataPlug.Application.Helper;

namespace Ox.DataPlug.Application.UI
{
	
	
	public class UploadProductOptionsForm : Form
	{
		public UploadProductOptionsForm()
		{
			this.InitializeComponent();
			// The handler is detached while the stored value is loaded. Otherwise loading a
			// checked synchronize flag would run the handler and force neverCreateNewProduct to
			// true, overwriting the stored value.
			this.synchronizeProductsCheckBox.CheckedChanged -= this.synchronizeProductsCheckBox_CheckedChanged;
			this.neverCreateNewProductCheckBox.Checked = InnerServicesHelper.DataAccount.DoNotCreateNewProduct;
			this.synchronizeProductsCheckBox.Checked = InnerServicesHelper.DataAccount.SynchronizeProducts;
			this.synchronizeProductsCheckBox.CheckedChanged += this.synchronizeProductsCheckBox_CheckedChanged;
			this.doNotModifyProductDataCheckBox.Checked = InnerServicesHelper.DataAccount.DoNotUpdateProductDataOnWebsite;

			// The detached handler did not update the enabled state, so it is set here when
			// synchronize is checked. Otherwise both boxes keep the Enabled state set in
			// InitializeComponent.
			if (this.synchronizeProductsCheckBox.Checked)
			{
				this.doNotModifyProductDataCheckBox.Enabled = this.neverCreateNewProductCheckBox.Enabled = true;
			}
		}

		private void canceButton_Click(object sender, EventArgs e)
		{
			base.Close();
			base.DialogResult = DialogResult.Cancel;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// All three values are saved even when the two dependent boxes are disabled.
			InnerServicesHelper.DataAccount.DoNotCreateNewProduct = this.neverCreateNewProductCheckBox.Checked;
			InnerServicesHelper.DataAccount.SynchronizeProducts = this.synchronizeProductsCheckBox.Checked;
			InnerServicesHelper.DataAccount.DoNotUpdateProductDataOnWebsite = this.doNotModifyProductDataCheckBox.Checked;
			InnerServicesHelper.SaveAccountData(true, null);
			base.Close();
			base.DialogResult = DialogResult.OK;
		}

		private void synchronizeProductsCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Checking synchronize enables both dependent boxes and checks neverCreateNewProduct.
			// Unchecking it disables them but leaves their checked values unchanged.
			this.doNotModifyProductDataCheckBox.Enabled = (this.neverCreateNewProductCheckBox.Enabled = this.synchronizeProductsCheckBox.Checked);
			if (this.neverCreateNewProductCheckBox.Enabled)
			{
				this.neverCreateNewProductCheckBox.Checked = true;
			}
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
			System.ComponentModel.ComponentResourceManager COMPONENTRESOURCEMANAGER = new System.ComponentModel.ComponentResourceManager(typeof(UploadProductOptionsForm));
			okButton = new DordeVel.UI.CommonControls.OxButton();
			canceButton = new DordeVel.UI.CommonControls.OxButton();
			synchronizeProductsCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			neverCreateNewProductCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			doNotModifyProductDataCheckBox = new DordeVel.UI.CommonControls.OxCheckBox();
			SuspendLayout();
			COMPONENTRESOURCEMANAGER.ApplyResources(okButton, "okButton");
			okButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			okButton.Name = "okButton";
			okButton.UseVisualStyleBackColor = false;
			okButton.Click += new EventHandler(okButton_Click);
			COMPONENTRESOURCEMANAGER.ApplyResources(canceButton, "canceButton");
			canceButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			canceButton.DialogResult = DialogResult.Cancel;
			canceButton.Name = "canceButton";
			canceButton.UseVisualStyleBackColor = false;
			canceButton.Click += new EventHandler(canceButton_Click);
			COMPONENTRESOURCEMANAGER.ApplyResources(synchronizeProductsCheckBox, "synchronizeProductsCheckBox");
			synchronizeProductsCheckBox.Name = "synchronizeProductsCheckBox";
			synchronizeProductsCheckBox.UseVisualStyleBackColor = true;
			synchronizeProductsCheckBox.CheckedChanged += new EventHandler(synchronizeProductsCheckBox_CheckedChanged);
			COMPONENTRESOURCEMANAGER.ApplyResources(neverCreateNewProductCheckBox, "neverCreateNewProductCheckBox");
			neverCreateNewProductCheckBox.Name = "neverCreateNewProductCheckBox";
			neverCreateNewProductCheckBox.UseVisualStyleBackColor = true;
			COMPONENTRESOURCEMANAGER.ApplyResources(doNotModifyProductDataCheckBox, "doNotModifyProductDataCheckBox");
			doNotModifyProductDataCheckBox.Name = "doNotModifyProductDataCheckBox";
			doNotModifyProductDataCheckBox.UseVisualStyleBackColor = true;
			COMPONENTRESOURCEMANAGER.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(doNotModifyProductDataCheckBox);
			Controls.Add(neverCreateNewProductCheckBox);
			Controls.Add(synchronizeProductsCheckBox);
			Controls.Add(canceButton);
			Controls.Add(okButton);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "UploadProductOptionsForm";
			TopMost = true;
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components;

		private DordeVel.UI.CommonControls.OxButton okButton;

		private DordeVel.UI.CommonControls.OxButton canceButton;

		private DordeVel.UI.CommonControls.OxCheckBox synchronizeProductsCheckBox;

		private DordeVel.UI.CommonControls.OxCheckBox neverCreateNewProductCheckBox;

		private DordeVel.UI.CommonControls.OxCheckBox doNotModifyProductDataCheckBox;
	}
}
