/*
 * Lists the LanguageEnum values in a combo box, preselected with the saved SoftDefaultLanguage.
 * Each selection change writes that setting and at once switches the UI culture of the current
 * thread and of the HTTP transport. OK clears FirstStart and saves all settings, while Cancel
 * closes without saving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using DordeVel;
using Ox.WinApplicationServices.Services;
using Ox.CommonApplicationServices.Classes;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application.Properties;
using IxdeNia.Sys.Network.HTTPTransport.Utils;
using System.Threading;
using System.Globalization;

namespace Ox.DataPlug.Application.Forms
{
    /// <summary>
    /// First-start dialog that picks the interface language and persists it.
    /// </summary>
    public class ChooseLanguageForm : OxForm
    {
        private System.ComponentModel.IContainer components = null;
        private OxLabel oxDefaultLanguageLabel;
        private OxComboBox softLanguageComboBox;
        private OxButton oxButton1;
        private OxButton oxButton2;
        private System.Windows.Forms.PictureBox pictureBox1;

        public ChooseLanguageForm()
        {
            this.InitializeComponent();

            // Reloads the settings so the combo shows the persisted language and not unsaved
            // in-memory values.
            Properties.Settings.Default.Reload();

            try
            {
                // The handler is detached while binding and preselecting, so the initial selection
                // does not change the culture. The finally block reattaches it even if the lookup
                // throws.
                this.softLanguageComboBox.SelectedIndexChanged -= this.softLanguageComboBox_SelectedIndexChanged;
                // Each bound item is an ITCEnumInformation, which is the type the selection
                // handler casts SelectedItem to.
                this.softLanguageComboBox.DataSource = new ITCEnumValues<LanguageEnum>();

                // A new object is built from the saved language and assigned as the selected item.
                ITCEnumInformation enumInf = new ITCEnumInformation(typeof(LanguageEnum), Properties.Settings.Default.SoftDefaultLanguage);
                this.softLanguageComboBox.SelectedItem = enumInf;
            }
            finally
            {
                this.softLanguageComboBox.SelectedIndexChanged += this.softLanguageComboBox_SelectedIndexChanged;
            }
        }


        /// <summary>
        /// Save also persists the SoftDefaultLanguage value that the selection handler wrote.
        /// </summary>
        private void oxButton1_Click(object sender, EventArgs e)
        {
            // Only this path saves settings. Cancel leaves the chosen language unsaved, although
            // the culture has already changed.
            Properties.Settings.Default.FirstStart = false;
            Properties.Settings.Default.Save();
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        private void softLanguageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a ComboBox sender is handled. A selected item that is not an ITCEnumInformation
            // leaves both the setting and the culture unchanged.
            if (sender is ComboBox)
            {
                ITCEnumInformation selItem = (sender as ComboBox).SelectedItem as ITCEnumInformation;

                if (selItem != null)
                {
                    // The enum member's name is used as the culture name, so each LanguageEnum
                    // member must be named like a culture; otherwise GetCultureInfo throws
                    // CultureNotFoundException.
                    Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage = (LanguageEnum)selItem.Value;

                    //Change Culture
                    System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.GetCultureInfo(Ox.DataPlug.Application.Properties.Settings.Default.SoftDefaultLanguage.ToString());
                    // Only the current thread changes, and controls already created keep their
                    // loaded text.
                    System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                    // The HTTP transport gets the same culture object as the UI thread.
                    HTTPTransportUtils.CultureInfo = culture;
                }    
            }

        }

        /// <summary>
        /// Nothing is reset here. The in-memory setting and the thread culture stay as the last
        /// selection left them, until the settings are reloaded, for example by this form's
        /// constructor.
        /// </summary>
        private void oxButton2_Click(object sender, EventArgs e)
        {
            this.Close();
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The DropDownList style limits input to the bound enum values. Data binding and
        /// preselection happen in the constructor after this method returns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseLanguageForm));
            this.oxButton2 = new OxButton();
            this.oxButton1 = new OxButton();
            this.oxDefaultLanguageLabel = new OxLabel();
            this.softLanguageComboBox = new OxComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // oxButton2
            // 
            resources.ApplyResources(this.oxButton2, "oxButton2");
            this.oxButton2.Name = "oxButton2";
            this.oxButton2.UseVisualStyleBackColor = true;
            this.oxButton2.Click += new System.EventHandler(this.oxButton2_Click);
            // 
            // oxButton1
            // 
            resources.ApplyResources(this.oxButton1, "oxButton1");
            this.oxButton1.Name = "oxButton1";
            this.oxButton1.UseVisualStyleBackColor = true;
            this.oxButton1.Click += new System.EventHandler(this.oxButton1_Click);
            // 
            // oxDefaultLanguageLabel
            // 
            resources.ApplyResources(this.oxDefaultLanguageLabel, "oxDefaultLanguageLabel");
            this.oxDefaultLanguageLabel.Name = "oxDefaultLanguageLabel";
            // 
            // softLanguageComboBox
            // 
            this.softLanguageComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.softLanguageComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.softLanguageComboBox, "softLanguageComboBox");
            this.softLanguageComboBox.Name = "softLanguageComboBox";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // ChooseLanguageForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.oxButton2);
            this.Controls.Add(this.oxButton1);
            this.Controls.Add(this.oxDefaultLanguageLabel);
            this.Controls.Add(this.softLanguageComboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ChooseLanguageForm";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
