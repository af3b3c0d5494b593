/*
 * Dialog that lets a user pick a product language already used by the current account and a
 * language to switch it to, then starts the change through InnerServicesHelper.ChangeLanguage. On
 * load it reads the account's distinct product languages and its pending Products sync rows, and
 * warns and closes when any rows are pending. It fills the source list from the languages found
 * and the target list from the remaining LanguageEnum names. Launching runs the change inside the
 * click handler, and the progress bar takes the place of the hidden launch button.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Data;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Classes;

namespace Ox.DataPlug.Application.Forms
{
    public partial class ChangeLanguageForm : Form
    {
        /// <summary>
        /// Returns one row per distinct Language value of the account's products; a null or blank
        /// value becomes the "all" entry in the source list.
        /// </summary>
        private const string query_ExistingLanguage = "SELECT DISTINCT [Language] FROM Products WHERE  (AccountsID = @AccountID)";
        /// <summary>
        /// Rows found here count as pending product synchronisation, and their count is inserted
        /// into the warning text on load.
        /// </summary>
        private string cst_Req_SyncProducts = "SELECT ValnetiaId FROM SyncTables  WHERE  (AccountsID = @AccountID) AND (TableName = @TableName)";
        /// <summary>
        /// Built with this form in the constructor and closed through FormClosed, so its lifetime
        /// matches the form's.
        /// </summary>
        private Ox.WinApplicationServices.AllSchedulersSync allSchedulersSync;


        public ChangeLanguageForm()
        {
            InitializeComponent();

            allSchedulersSync = new Ox.WinApplicationServices.AllSchedulersSync(this);
            FormClosed += allSchedulersSync.Close;
        }

        private void ChangeLanguageForm_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dtLanguage = new DataTable();
                DataHelper.LoadDataTable(this, query_ExistingLanguage, dtLanguage, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId));

                DataTable tb_Pending = new DataTable();
                DataHelper.LoadDataTable(this, cst_Req_SyncProducts, tb_Pending, new KeyValuePair<string, object>("AccountID", InnerServicesHelper.Identity.AccountId), new KeyValuePair<string, object>("TableName", "Products"));

                // The warning has only an OK button, so when rows are pending the user can only
                // acknowledge it, and the form is then asked to close.
                if (tb_Pending.Rows.Count > 0 && MessageBox.Show(this, string.Format(SR.PendingProducts, tb_Pending.Rows.Count), SR.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    this.Close();
                }
                {
                    // With no language rows, neither list is filled and the launch button is
                    // disabled, so btnLaunch_Click has nothing to act on.
                    if (dtLanguage != null && dtLanguage.Rows.Count > 0)
                    {
                        // Keys are the stored language codes and values the localized labels; null
                        // and empty both convert to the empty key, and the ContainsKey checks keep
                        // a single entry for it.
                        Dictionary<string, string> dicSource = new Dictionary<string, string>();
                        foreach (DataRow dr in dtLanguage.Rows)
                        {
                            // bug fixing to include "IsNullOrEmpty" value
                            if (STRUtils.IsNullOrEmptyOrWhiteSpace(Convert.ToString(dr[0])) && !dicSource.ContainsKey(String.Empty))
                            {
                                dicSource.Add(String.Empty, SR.Language_All);
                            }
                            else
                            {
                                // Codes outside the six handled cases fall through the switch and
                                // are left out. For example, rows "fr", null and "xx" give {fr →
                                // Language_FR, "" → Language_All}.
                                if (!dicSource.ContainsKey(Convert.ToString(dr[0])))
                                {
                                    switch (Convert.ToString(dr[0]))
                                    {
                                        case "fr":
                                            dicSource.Add(Convert.ToString(dr[0]), SR.Language_FR);
                                            break;
                                        case "en":
                                            dicSource.Add(Convert.ToString(dr[0]), SR.Language_EN);
                                            break;
                                        case "es":
                                            dicSource.Add(Convert.ToString(dr[0]), SR.Language_ES);
                                            break;
                                        case "nl":
                                            dicSource.Add(Convert.ToString(dr[0]), SR.Language_NL);
                                            break;
                                        case "de":
                                            dicSource.Add(Convert.ToString(dr[0]), SR.Language_DE);
                                            break;
                                        case "it":
                                            dicSource.Add(Convert.ToString(dr[0]), SR.Language_IT);
                                            break;
                                    }
                                }
                            }
                        }

                        // A Dictionary bound through BindingSource exposes KeyValuePair items, so
                        // Key becomes SelectedValue (the code) and Value is the text shown.
                        ddlSourceLanguage.DisplayMember = "Value";
                        ddlSourceLanguage.ValueMember = "Key";

                        ddlSourceLanguage.DataSource = new BindingSource(dicSource, null);

                        if (dicSource.Count > 0)
                        {
                            ddlSourceLanguage.DataSource = new BindingSource(dicSource, null);
                        }
                        else
                        {
                            btnLaunch.Enabled = false;
                        }

                        // Target choices are LanguageEnum names not already in the source list.
                        // Continuing the example, "fr" is excluded while "en" and the other
                        // handled codes remain, and names outside the six cases are skipped.
                        Dictionary<string, string> dicTarget = new Dictionary<string, string>();

                        foreach (var v in Enum.GetNames(typeof(LanguageEnum)).ToList())
                        {
                            if (!dicSource.ContainsKey(v))
                            {
                                switch (Convert.ToString(v))
                                {
                                    case "fr":
                                        dicTarget.Add(Convert.ToString(v), SR.Language_FR);
                                        break;
                                    case "en":
                                        dicTarget.Add(Convert.ToString(v), SR.Language_EN);
                                        break;
                                    case "es":
                                        dicTarget.Add(Convert.ToString(v), SR.Language_ES);
                                        break;
                                    case "nl":
                                        dicTarget.Add(Convert.ToString(v), SR.Language_NL);
                                        break;
                                    case "de":
                                        dicTarget.Add(Convert.ToString(v), SR.Language_DE);
                                        break;
                                    case "it":
                                        dicTarget.Add(Convert.ToString(v), SR.Language_IT);
                                        break;
                                }
                            }
                        }
                        ddlTargetLanguage.DisplayMember = "Value";
                        ddlTargetLanguage.ValueMember = "Key";

                        ddlTargetLanguage.DataSource = new BindingSource(dicTarget, null);
                    }
                    else
                    {
                        btnLaunch.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading, including a database error, is shown under the form's
                // title and closes the dialog.
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnLaunch_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when a list was never bound or is empty, and in that case the
            // click does nothing.
            if (ddlSourceLanguage.SelectedValue != null && ddlTargetLanguage.SelectedValue != null)
            {
                // Hiding the button prevents a second launch. It is shown again only if the
                // change fails.
                btnLaunch.Visible = false;

                prbExecution.Minimum = 0;
                prbExecution.Maximum = 100;
                // In Marquee style the bar ignores Minimum, Maximum and Value, so it only signals
                // activity until the call returns.
                prbExecution.Style = ProgressBarStyle.Marquee;
                prbExecution.Visible = true;

                try
                {
                    // The source code is passed as a string, which is empty for the "all" entry.
                    // The target key parses back because it came from Enum.GetNames on the same
                    // enum.
                    InnerServicesHelper.ChangeLanguage(ddlSourceLanguage.SelectedValue.ToString(),
                        (LanguageEnum)Enum.Parse(typeof(LanguageEnum), ddlTargetLanguage.SelectedValue.ToString()));

                    // On success the bar is shown full and the button stays hidden, so the change
                    // cannot be launched again from this dialog.
                    prbExecution.Style = ProgressBarStyle.Continuous;
                    prbExecution.Value = 100;
                }
                catch (Exception ex)
                {
                    // On failure the form returns to its pre-launch state, so the user can retry
                    // after reading the error.
                    prbExecution.Style = ProgressBarStyle.Continuous;
                    prbExecution.Visible = false;
                    btnLaunch.Visible = true;
                    MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }
}
