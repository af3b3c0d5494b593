/*
 * Shows a dialog with one flag button for each language enabled in the Sage Murano settings, and
 * reports which language the user picked. The constructor sizes the form from the number of
 * buttons. Each button's click handler stores its language in _languageEnum, sets DialogResult to
 * OK and closes the form, while Escape closes it with Cancel. A caller shows the form modally and
 * reads LanguageEnum only when the result is OK.
 */
using System;
using System.Windows.Forms;
using Ox.SageMuranoConnector.Helper;
using Ox.CommonApplicationServices.Classes;
using Ox.SageMuranoConnector.Properties;

namespace Ox.SageMuranoConnector.UI
{
    public partial class LanguageChoiceForm : DordeVel.UI.OxForm
    {
        /// <summary>
        /// CreateButton uses this lookup to turn a LanguageEnum value into the button caption
        /// through FindByValue.
        /// </summary>
        private readonly IxdeNia.Sys.Utils.ITCEnumValues<LanguageEnum> _var = new IxdeNia.Sys.Utils.ITCEnumValues<LanguageEnum>();

        /// <summary>
        /// Upper bound in pixels for the form height; once the buttons would push the form past it,
        /// the panel stops growing with them.
        /// </summary>
        private int maxHeight = 400;

        public LanguageChoiceForm(string title)
        {
            this.InitializeComponent();
            // Base height of the form before any button is added; the buttons later add their
            // share on top of it.
            this.Height = 115;
            this.Text = title;
            if (textLabel.Text.Length > 50)
            {
                // Shrinks the font linearly with text length, e.g. 60 characters give 29.25 - 13.5
                // = 15.75 pt and 100 give 6.75 pt; at 130 or more characters the size reaches zero
                // or below, which Font rejects, so the label then keeps its font.
                float size = (float)(-0.225 * textLabel.Text.Length + 29.25);
                if (size > 0)
                    textLabel.Font = new System.Drawing.Font(textLabel.Font.FontFamily, size);
                textLabel.Text = textLabel.Text;
            }

            // Buttons appear in this fixed order, one for each language flag that is true in the
            // settings; with no flag set the panel stays empty and only the base height applies.
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsDE) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.de, Properties.Resources.DE));      
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsEN) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.en, Properties.Resources.UK));       
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsES) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.es, Properties.Resources.ES));
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsFR) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.fr, Properties.Resources.FR));
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsIT) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.it, Properties.Resources.IT));
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsNL) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.nl, Properties.Resources.NL));
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsCA) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.ca, Properties.Resources.CA));
            if (InnerServicesHelper.DataSageMuranoSettings.ItemsPT) connectorFlowLayoutPanel.Controls.Add(CreateButton(LanguageEnum.pt, Properties.Resources.PT));
            // Reserves 50 px for each control in the panel, a 46 px button plus spacing; three
            // buttons give 150.
            int height = 50 * connectorFlowLayoutPanel.Controls.Count;
            // Three buttons give 115 + 150 = 265, which is under 400, so the else branch sets the
            // form to 265 and the last step brings it to 275. Six buttons give 415, so the form is
            // capped at 400, the panel gets 290 px and the form ends at 410.
            if ((this.Height + height) > maxHeight)
            {
                this.Height = maxHeight;
                this.Width = this.Width + 10;
                connectorFlowLayoutPanel.Controls.Add(new System.Windows.Forms.Label());
                connectorFlowLayoutPanel.Height = this.Height - 110;
                connectorFlowLayoutPanel.Width = connectorFlowLayoutPanel.Width + 10;
            }
            else
            {
                this.Height = this.Height + height;
                connectorFlowLayoutPanel.Height = connectorFlowLayoutPanel.Height + height;
            }
            // This extra 10 px is added in both branches and after the cap, so the final height
            // can exceed maxHeight by 10.
            this.Height = this.Height + 10;
        }

        /// <summary>
        /// Language of the button that closed the form; if the form closed through Escape or any
        /// other way, the field keeps its default value, so read it only after an OK result.
        /// </summary>
        public LanguageEnum LanguageEnum
        {
            get { return _languageEnum; }
        }

        private LanguageEnum _languageEnum;

        private DordeVel.UI.CommonControls.OxButton CreateButton(LanguageEnum language, System.Drawing.Image img)
        {
            DordeVel.UI.CommonControls.OxButton newButton = new DordeVel.UI.CommonControls.OxButton();
            newButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            newButton.Cursor = System.Windows.Forms.Cursors.Hand;
            newButton.Text = _var.FindByValue(language).ToString();
            newButton.Size = new System.Drawing.Size(372, 46);
            // Tag keeps the language on the control itself, but the click handler uses the
            // captured parameter instead.
            newButton.Tag = language;
            newButton.Image = img;
            newButton.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            newButton.ForeColor = System.Drawing.Color.FromArgb(39, 60, 100);
            newButton.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.75F, System.Drawing.FontStyle.Bold);
            // The lambda captures this call's language, so each button reports its own value; the
            // field is set before DialogResult and Close so that it is ready when ShowDialog
            // returns.
            newButton.Click += new System.EventHandler((sender, e) =>
            {
                this._languageEnum = language;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            });
            // The button is placed in the panel here as well as returned to the caller.
            this.connectorFlowLayoutPanel.Controls.Add(newButton);
            return newButton;
        }

        private void ActionChoiceForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Escape leaves _languageEnum unchanged and signals Cancel.
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
