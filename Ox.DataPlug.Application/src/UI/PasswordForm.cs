/*
 * Prompts for a password in a masked text box. OK or Enter closes the form with DialogResult.OK
 * only when the text is not empty or whitespace, and Cancel closes it with DialogResult.Cancel.
 * After the dialog returns, the caller reads the entered text through GetPassword.
 */
using System;
using System.Windows.Forms;

using IxdeNia.Sys.Utils;
using DordeVel.UI.CommonControls;

namespace Ox.DataPlug.Application.UI
{
	
	
	public class PasswordForm : Form
	{
		public PasswordForm()
		{
			this.InitializeComponent();
		}

		public string GetPassword()
		{
			return passwordTextBox.Text;
		}

		private void canceButton_Click(object sender, EventArgs e)
		{
			base.Close();
			base.DialogResult = DialogResult.Cancel;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (!STRUtils.IsNullOrEmptyOrWhiteSpace(passwordTextBox.Text))
			{
				base.Close();
				base.DialogResult = DialogResult.OK;
			}
		}

		private void passwordTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter on blank text does nothing and the form stays open, just as the OK button
			// does.
			if (e.KeyCode == Keys.Enter && !STRUtils.IsNullOrEmptyOrWhiteSpace(passwordTextBox.Text))
			{
				base.Close();
				base.DialogResult = DialogResult.OK;
			}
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
			System.ComponentModel.ComponentResourceManager COMPONENTRESOURCEMANAGER = new System.ComponentModel.ComponentResourceManager(typeof(PasswordForm));
			passwordTextBox = new OxTextBox();
			okButton = new OxButton();
			canceButton = new OxButton();
			SuspendLayout();
			COMPONENTRESOURCEMANAGER.ApplyResources(passwordTextBox, "passwordTextBox");
			passwordTextBox.Name = "passwordTextBox";
			passwordTextBox.UseSystemPasswordChar = true;
			passwordTextBox.KeyDown += new KeyEventHandler(passwordTextBox_KeyDown);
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
			COMPONENTRESOURCEMANAGER.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(canceButton);
			Controls.Add(okButton);
			Controls.Add(passwordTextBox);
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Name = "PasswordForm";
			TopMost = true;
			ResumeLayout(false);
			PerformLayout();
		}

		private System.ComponentModel.IContainer components;

		private OxTextBox passwordTextBox;

		private OxButton okButton;

		private OxButton canceButton;
	}
}
