/*
 * Builds, inside a two-column table panel, one labelled input row per script argument and works
 * out whether the entered values let the script run. LoadOpenScripConfiguration clears the table
 * and stores the ScriptSettings in a field. For each argument it adds a label row and an editor
 * row: a ButtonEdit with a browse dialog for path types, a TextBox for strings, values and
 * booleans, or a disabled TextBox for column names. Editors are bound to the argument's
 * ParameterEdited or Parameter, and warning icons in column 0 are bound to argumentNotValid. Later
 * text edits in a path ButtonEdit or a string/value TextBox rerun checkScriptPageIsValid, which
 * walks the table, sets argumentNotValid per argument and raises ScriptConfigurationIsValidEvent
 * with the result. A load with active settings must come first, because the check and the file
 * dialog read the stored settings.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Data;
using Ox.ExcelConnector.Helpers;
using DordeVel.UI;
using System.Windows.Forms;
using Valnetia.Framework.Script;
using System.IO;
using Valnetia.Framework.Script.Helper;
using Ox.ExcelConnector.Properties;
using System.Drawing;
using DevExpress.XtraEditors;

namespace Ox.ExcelConnector.UserControls
{
    [ToolboxItem(true)]
    /// <summary>
    ///  OpenScript Configuration control
    /// </summary>
    public partial class ScriptConfiguration : OxUserControl
    {
        /// <summary>
        /// Signature of ScriptConfigurationIsValidEvent; isValid is the result of a full recheck of
        /// every editor currently in the table.
        /// </summary>
        public delegate void ScriptConfigHandler(object sender, bool isValid);
        /// <summary>
        /// Raised from displayExecuteScriptWizard after text changes; callers of
        /// LoadOpenScripConfiguration get the initial validity as its return value instead.
        /// </summary>
        public event ScriptConfigHandler ScriptConfigurationIsValidEvent;
        public ScriptConfiguration()
        {
            // Creates the empty stackPanel; no argument rows exist until
            // LoadOpenScripConfiguration runs.
            InitializeComponent();
        }

        /// <summary>
        /// Only assigned inside the active branch of LoadOpenScripConfiguration, so a later call
        /// with null or inactive settings leaves the previous settings here. checkScriptPageIsValid
        /// reads WorkingDirectory from it, and fileButton_Click passes it to ScriptHelper.
        /// </summary>
        private ScriptSettings ScriptSetting;
        /// <summary>
        /// Load ScriptConfigurationUC to the page
        /// </summary>
        /// <param name="_scriptSetting"></param>
        /// <returns>if the script is valid</returns>
        public bool LoadOpenScripConfiguration(ScriptSettings _scriptSetting)
        {
            // Clearing first makes each load replace every row; null or inactive settings
            // therefore leave an empty table and return false.
            stackPanel.Controls.Clear();
            if(_scriptSetting != null && _scriptSetting.Active)
            {
                // Each displayed argument takes two rows, label then editor, so the index advances
                // by two; for example, the third argument that gets rows uses rows 4 and 5.
                int indexRow = 0;

                ScriptSetting = _scriptSetting;
                // Starts true and is only ever lowered, so one failing argument makes the load
                // return false; an empty argument list returns true.
                bool isValid = true;
                foreach (ScriptSettingArguments arg in _scriptSetting.ScriptArguments)
                {
                    Label label = new Label() {Text = arg.Description};
                    ButtonEdit button = new ButtonEdit();
                    // Input_Value arguments get a masked text box using the system password
                    // character; every other type shows plain text.
                    TextBox text = new TextBox() { UseSystemPasswordChar = arg.ScriptType == ScriptType.Input_Value };

                    // The three path types get a ButtonEdit whose button opens a file or folder
                    // dialog.
                    if (arg.ScriptType == ScriptType.Path_file ||
                        arg.ScriptType == ScriptType.Path_folder ||
                        arg.ScriptType == ScriptType.Path_Database_file)
                    {
                        // Post-increment hands the current index to row and moves indexRow on, so
                        // the label and editor land in consecutive rows of column 1.
                        int row = indexRow++;
                        this.AddControl(BrowseControl(label), 1, row);
                        row = indexRow++;

                        // The argument rides in Tag so BrowseControl, the dialog handlers and the
                        // page check can get it back from the control.
                        button.Tag = arg;
                        // Every text change, typed or set by a dialog, reruns the full page check.
                        button.TextChanged += button_TextChanged;
                        // Two-way binding with OnPropertyChanged writes each edit straight into
                        // arg.ParameterEdited.
                        button.DataBindings.Add("Text", arg, "ParameterEdited", false, DataSourceUpdateMode.OnPropertyChanged);

                        // BrowseControl(ButtonEdit) reads button.Tag to pick the dialog, so Tag
                        // has to be set before this call.
                        this.AddControl(BrowseControl(button), 1, row);

                        // Warning icon for column 0 beside the editor; its visibility follows
                        // arg.argumentNotValid through the binding below.
                        PictureBox pictureBox = new PictureBox()
                        {
                            Height = button.Height,
                            Width = 32,
                            Image = Properties.Resources.OpenScript_Warning,
                            Location = new Point(this.Location.X, button.Location.Y)
                        };

                        stackPanel.Controls.Add(pictureBox, 0, row);

                        pictureBox.DataBindings.Add("Visible", arg, "argumentNotValid", false, DataSourceUpdateMode.OnPropertyChanged);
                        // This initial check lowers isValid only and does not set argumentNotValid
                        // for path arguments, so the icon keeps whatever value the argument
                        // already had. An Input file must exist.
                        if ((STRUtils.IsNullOrEmpty( arg.ParameterEdited ) || !File.Exists( arg.ParameterEdited )) &&
                            (arg.ScriptType == ScriptType.Path_file && arg.ScriptDirection == ScriptDirection.Input))
                        {
                            isValid = false;
                        }
                        else if ((STRUtils.IsNullOrEmpty(arg.ParameterEdited) || !Directory.Exists(Path.GetDirectoryName(arg.ParameterEdited))) &&
                            (arg.ScriptType == ScriptType.Path_file && arg.ScriptDirection == ScriptDirection.Output))
                        {
                            // An Output file needs only an existing parent directory; for example,
                            // C:\out\result.csv passes when C:\out exists.
                            isValid = false;
                        }
                        else if ((STRUtils.IsNullOrEmpty(arg.ParameterEdited) || !Directory.Exists(Path.GetDirectoryName(arg.ParameterEdited))) && 
                            (arg.ScriptType == ScriptType.Path_folder || arg.ScriptType == ScriptType.Path_Database_file))
                        {
                            // Folder and database-file arguments pass when the parent of the
                            // entered path exists; for example, C:\data\in passes when C:\data
                            // exists, even if in does not.
                            isValid = false;
                        }
                        else if ((arg.ScriptType == ScriptType.Path_file && (arg.ScriptDirection == ScriptDirection.File || arg.ScriptDirection == ScriptDirection.FileIncludedWorkingDirectory)))
                        {
                            // File and FileIncludedWorkingDirectory pass if either the path as
                            // typed or that path combined with WorkingDirectory has an existing
                            // directory and a non-empty extension. For example, with C:\work and
                            // scripts\a.txt, C:\work\scripts\a.txt is also tried. Path.Combine
                            // returns a rooted second argument unchanged, so an absolute path is
                            // checked twice.
                            if (!STRUtils.IsNullOrEmpty(arg.ParameterEdited))
                            {
                                FileInfo fI = new FileInfo(arg.ParameterEdited);
                                FileInfo fIWorkingDirectory = new FileInfo(Path.Combine(_scriptSetting.WorkingDirectory , arg.ParameterEdited));
                                if ((!Directory.Exists(fI.Directory.ToString()) || STRUtils.IsNullOrEmpty(fI.Extension))
                                    && (!Directory.Exists(fIWorkingDirectory.Directory.ToString()) || STRUtils.IsNullOrEmpty(fIWorkingDirectory.Extension)))
                                {
                                    isValid = false;
                                }
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                    }
                    else if (arg.ScriptType == ScriptType.Path_string || arg.ScriptType == ScriptType.Input_Value)
                    {
                        int row = indexRow++;
                        this.AddControl(BrowseControl(label), 1, row);
                        row = indexRow++;

                        text.Tag = arg;
                        // Only these TextBoxes trigger the page check; Bool_Value and column-name
                        // boxes get no handler.
                        text.TextChanged += this.textbox_TextChanged;

                        this.AddControl(BrowseControl(text), 1, row);

                        text.DataBindings.Add("Text", arg, "ParameterEdited", false, DataSourceUpdateMode.OnPropertyChanged);

                        PictureBox pictureBox = new PictureBox()
                        {
                            Height = text.Height,
                            Width = 32,
                            Image = Properties.Resources.OpenScript_Warning,
                            Location = new Point(this.Location.X, text.Location.Y)
                        };

                        stackPanel.Controls.Add(pictureBox, 0, row);

                        // Unlike the path branch, this sets argumentNotValid so the icon shows at
                        // once; it is never cleared here, so a true value stays until the first
                        // page check.
                        if (STRUtils.IsNullOrEmptyOrWhiteSpace(arg.ParameterEdited))
                        {
                            isValid = false;
                            arg.argumentNotValid = true;
                        }
                        pictureBox.DataBindings.Add("Visible", arg, "argumentNotValid", false, DataSourceUpdateMode.OnPropertyChanged);
                    }
                    else if (arg.ScriptType == ScriptType.Bool_Value)
                    {
                        int row = indexRow++;
                        this.AddControl(BrowseControl(label), 1, row);
                        row = indexRow++;

                        text.Tag = arg;
                        text.DataBindings.Add("Text", arg, "Parameter", false, DataSourceUpdateMode.OnPropertyChanged);

                        this.AddControl(BrowseControl(text), 1, row);

                        PictureBox pictureBox = new PictureBox()
                        {
                            Height = text.Height,
                            Width = 32,
                            Image = Properties.Resources.OpenScript_Warning,
                            Location = new Point(this.Location.X, button.Location.Y)
                        };

                        stackPanel.Controls.Add(pictureBox, 0, row);

                        pictureBox.DataBindings.Add("Visible", arg, "argumentNotValid", false, DataSourceUpdateMode.OnPropertyChanged);
                    }
                    else if (arg.ScriptType == ScriptType.Table_Columns_Name && !STRUtils.IsNullOrEmpty(arg.Parameter))
                    {
                        int row = indexRow++;
                        this.AddControl(BrowseControl(label), 1, row);
                        row = indexRow++;

                        text.Tag = arg;
                        text.DataBindings.Add("Text", arg, "Parameter", false, DataSourceUpdateMode.OnPropertyChanged);
                        text.Enabled = false;

                        this.AddControl(BrowseControl(text), 1, row);
                    }
                }
                stackPanel.AutoSize = true;
                // Validity reflects only the initial checks above; later edits report through
                // ScriptConfigurationIsValidEvent.
                return isValid;
            }
            return false;
        }

        /// <summary>
        /// Check if the script is valid
        /// </summary>
        /// <returns>if the script is valid</returns>
        private bool checkScriptPageIsValid()
        {
            
            // Recomputes validity from the editors' current Text. Each editor sits alone in a
            // Panel made by BrowseControl, so only the first child of each table cell is
            // inspected; label panels and PictureBoxes match neither editor type and are skipped.
            bool isValid = true;
            try
            {
                foreach (Control control in this.stackPanel.Controls)
                {
                    if (control.Controls.Count > 0)
                    {
                        if (control.Controls[0] is ButtonEdit)
                        {
                            try
                            {

                                // An empty path of any kind marks its argument invalid; the
                                // type-specific checks run only for non-empty text.
                                if (STRUtils.IsNullOrEmpty(((ButtonEdit)control.Controls[0]).Text))
                                {

                                    ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = true;
                                    isValid = false;
                                }
                                else
                                {
                                    // An Input file must exist; otherwise the flag is cleared so
                                    // the warning icon hides.
                                    if (((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptType == ScriptType.Path_file &&
                                        ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptDirection == ScriptDirection.Input)
                                    {
                                        if (!File.Exists(((ButtonEdit)control.Controls[0]).Text))
                                        {
                                            ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = true;
                                            isValid = false;
                                        }
                                        else ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = false;
                                    }
                                    // This starts a new if/else-if chain separate from the Input
                                    // test above. An Output path needs an existing directory and a
                                    // non-empty extension, so C:\out\report fails; the load-time
                                    // check does not require the extension.
                                    if (((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptType == ScriptType.Path_file &&
                                        ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptDirection == ScriptDirection.Output)
                                    {

                                        FileInfo fI = new FileInfo(((ButtonEdit)control.Controls[0]).Text);
                                        if (!Directory.Exists(fI.Directory.ToString()) || STRUtils.IsNullOrEmpty(fI.Extension))
                                        {
                                            ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = true;
                                            isValid = false;
                                        }
                                        else ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = false;
                                    }
                                    else if (((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptType == ScriptType.Path_file && (
                                                    ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptDirection == ScriptDirection.File ||
                                                    ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptDirection == ScriptDirection.FileIncludedWorkingDirectory))
                                    {
                                        // Accepted if either the typed path or the path under
                                        // WorkingDirectory has an existing directory and an
                                        // extension; FileInfo.ToString gives back the path the
                                        // FileInfo was built from.
                                        FileInfo fI = new FileInfo(((ButtonEdit)control.Controls[0]).Text);
                                        FileInfo fIWorkingDirectory = new FileInfo(Path.Combine(this.ScriptSetting.WorkingDirectory, fI.ToString()));
                                        if ((!Directory.Exists(fI.Directory.ToString()) || STRUtils.IsNullOrEmpty(fI.Extension))
                                            && (!Directory.Exists(fIWorkingDirectory.Directory.ToString()) || STRUtils.IsNullOrEmpty(fIWorkingDirectory.Extension)))
                                        {
                                            ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = true;
                                            isValid = false;
                                        }
                                        else ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = false;
                                    }
                                    else if (((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptType == ScriptType.Path_Database_file)
                                    {
                                        // A database file needs an existing directory and an
                                        // extension, but the file itself may be absent.
                                        FileInfo fI = new FileInfo(((ButtonEdit)control.Controls[0]).Text);
                                        if (!Directory.Exists(fI.Directory.ToString()) || STRUtils.IsNullOrEmpty(fI.Extension))
                                        {
                                            ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = true;
                                            isValid = false;
                                        }
                                        else ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = false;
                                    }
                                    else if (((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).ScriptType == ScriptType.Path_folder)
                                    {
                                        // For folders only the parent of the entered path must
                                        // exist, matching the load-time check.
                                        if (!Directory.Exists(Path.GetDirectoryName(((ButtonEdit)control.Controls[0]).Text)))
                                        {
                                            ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = true;
                                            isValid = false;
                                        }
                                        else ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = false;
                                    }
                                }
                            }
                            catch
                            {
                                ((ScriptSettingArguments)((ButtonEdit)control.Controls[0]).Tag).argumentNotValid = true;
                                // An exception from the path APIs on malformed text counts as an
                                // invalid argument rather than escaping the TextChanged handler.
                                isValid = false;
                            }
                        }
                        // Bool_Value and column-name TextBoxes reach here too, but they match
                        // neither type, so their flags are left untouched.
                        if (control.Controls[0] is TextBox)
                        {
                            try
                            {
                                if (((ScriptSettingArguments)((TextBox)control.Controls[0]).Tag).ScriptType == ScriptType.Path_string ||
                                    ((ScriptSettingArguments)((TextBox)control.Controls[0]).Tag).ScriptType == ScriptType.Input_Value)
                                {
                                    if (STRUtils.IsNullOrEmptyOrWhiteSpace(((TextBox)control.Controls[0]).Text))
                                    {

                                        ((ScriptSettingArguments)((TextBox)control.Controls[0]).Tag).argumentNotValid = true;
                                        isValid = false;
                                    }
                                    else ((ScriptSettingArguments)((TextBox)control.Controls[0]).Tag).argumentNotValid = false;
                                }
                            }
                            catch
                            {
                                ((ScriptSettingArguments)((TextBox)control.Controls[0]).Tag).argumentNotValid = true;
                                isValid = false;
                            }
                        }
                    }
                }
                return isValid;
            }
            catch
            {
                // A failure while walking the table reports the whole page invalid.
                isValid = false;
                return isValid;
            }
        }

        /// <summary>
        /// Forwards the check result to ScriptConfigurationIsValidEvent subscribers.
        /// </summary>
        private void displayExecuteScriptWizard(bool _checkScriptPageIsValid)
        {
            ScriptConfigurationIsValidEvent(this,_checkScriptPageIsValid);
        }

        private void button_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke or dialog selection, so the whole table is rechecked each
            // time.
            displayExecuteScriptWizard(this.checkScriptPageIsValid());
         }
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            // Same recheck as button_TextChanged, for the free-text boxes.
            displayExecuteScriptWizard(this.checkScriptPageIsValid());
         }

        #region Classe pour l'affichage des controles

        /// <summary>
        /// Wraps the text box in a 30-pixel-high panel at 85% of the table's width at call time;
        /// with the designer width of 162, that is Convert.ToInt32(137.7) = 138.
        /// </summary>
        private Control BrowseControl(TextBox text)
        {
            Panel panel = new Panel();
            panel.Height = 30;
            panel.Width = Convert.ToInt32(this.stackPanel.Width * 0.85);
            text.Width = panel.Width;
            text.Height = 23;

            panel.Controls.Add(text);

            return panel;
        }

        /// <summary>
        /// The label panel fills its cell, and bottom-left alignment keeps the text against the
        /// editor in the row below.
        /// </summary>
        private Control BrowseControl(Label label)
        {
            Panel panel = new Panel() { Dock = DockStyle.Fill };
            panel.Height = 28;
            panel.Width = Convert.ToInt32(this.stackPanel.Width * 0.85);
            label.Width = panel.Width;
            label.TextAlign = ContentAlignment.BottomLeft;
            label.Height = 28;


            panel.Controls.Add(label);

            return panel;


        }
        /// <summary>
        /// The button fills its 30-pixel panel at the same 85% width as the other editors.
        /// </summary>
        private Control BrowseControl(ButtonEdit button)
        {
            Panel panel = new Panel();
            panel.Height = 30;
            panel.Width = Convert.ToInt32(this.stackPanel.Width * 0.85);

            button.Height = panel.Height;
            button.Width = panel.Width;
            // File and database-file arguments open a file dialog; Path_folder, the only other
            // type routed here, opens a folder dialog.
            if (((ScriptSettingArguments)button.Tag).ScriptType == ScriptType.Path_file || ((ScriptSettingArguments)button.Tag).ScriptType == ScriptType.Path_Database_file)
            {
                button.ButtonClick += this.fileButton_Click;
            }
            else
            {
                button.ButtonClick += this.folderButton_Click;
            }

            panel.Controls.Add(button);

            return panel;
        }

        /// <summary>
        /// Picks the dialog's starting folder in this order: the current value's directory, then
        /// the directory of the argument returned by ScriptHelper.GetFirstScriptParameters, then
        /// the per-user or all-users data folder, then the desktop.
        /// </summary>
        private void fileButton_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            OpenFileDialog fD = new OpenFileDialog();
            // Any exception in this block, including from the dialog, is swallowed and leaves the
            // value unchanged.
            try
            {
                String parameters = ((ScriptSettingArguments)((ButtonEdit)sender).Tag).ParameterEdited;
                String description = ((ScriptSettingArguments)((ButtonEdit)sender).Tag).Description;

                ScriptSettingArguments scriptSettingArgumentsWorkingDirectory = null;
                if (this.ScriptSetting != null)
                    scriptSettingArgumentsWorkingDirectory = ScriptHelper.GetFirstScriptParameters(this.ScriptSetting);

                // A whitespace-only value counts as empty. A non-empty value whose directory is
                // missing skips every fallback and leaves InitialDirectory unset.
                if (!STRUtils.IsNullOrEmpty(parameters) && !STRUtils.IsNullOrEmpty(parameters.Trim()))
                {
                    if (Directory.Exists(Path.GetDirectoryName(parameters)))
                    {
                        fD.InitialDirectory = Path.GetDirectoryName(parameters);
                    }
                }
                else if (scriptSettingArgumentsWorkingDirectory != null && !STRUtils.IsNullOrEmpty(scriptSettingArgumentsWorkingDirectory.ParameterEdited) 
                         && Directory.Exists(Path.GetDirectoryName(scriptSettingArgumentsWorkingDirectory.ParameterEdited)))
                {
                    fD.InitialDirectory = Path.GetDirectoryName(scriptSettingArgumentsWorkingDirectory.ParameterEdited);
                }
                else{
                    // GetIsAllUsers is nullable: false selects the current-user data path, true
                    // selects the all-users path, and no value falls back to the desktop.
                    if (DataHelper.GetIsAllUsers().HasValue && !DataHelper.GetIsAllUsers().Value)
                    {
                        fD.InitialDirectory = Path.Combine(DataHelper.GetPathDataPlugDataCurrentUser, @"OpenScript\" + InnerServicesHelper.Identity.AccountId + @"\Scripts");
                    }
                    else if (DataHelper.GetIsAllUsers().HasValue && DataHelper.GetIsAllUsers().Value)
                    {
                        fD.InitialDirectory = Path.Combine(DataHelper.GetPathDataPlugDataAllUser, @"OpenScript\" + InnerServicesHelper.Identity.AccountId + @"\Scripts");
                    }
                    else{
                        fD.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    }
                }
                if (!STRUtils.IsNullOrEmpty(description))
                {
                    fD.Title = description;
                }

                // Setting Text fires TextChanged, so the binding updates ParameterEdited and the
                // page check reruns.
                if (fD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ((ButtonEdit)sender).Text = fD.FileName;
                }
            }
            catch { }
        }

        /// <summary>
        /// The folder dialog starts at the whole current value, not its parent, when it is not
        /// blank, and shows the argument's description.
        /// </summary>
        private void folderButton_Click(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            FolderBrowserDialog fBD = new FolderBrowserDialog();

            String parameters = ((ScriptSettingArguments)((ButtonEdit)sender).Tag).ParameterEdited;

            if (!STRUtils.IsNullOrEmpty(parameters) && !STRUtils.IsNullOrEmpty(parameters.Trim()))
            {
                fBD.SelectedPath = parameters;
            }

            String description = ((ScriptSettingArguments)((ButtonEdit)sender).Tag).Description;
            if (!STRUtils.IsNullOrEmpty(description))
            {
                fBD.Description = description;
            }
            // Only a confirmed choice replaces the text, which again triggers the binding and the
            // page check.
            if (fBD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                ((ButtonEdit)sender).Text = fBD.SelectedPath;
        }

        #endregion
        #region Méthodes pour l'affichage dans un tableau dynamiquement
        /// <summary>
        /// Places a control in the given table cell; labels and editors go to column 1, while
        /// warning icons are added directly to column 0.
        /// </summary>
        private void AddControl(Control control, int indexColumn, int indexRow)
        {
            this.stackPanel.Controls.Add(control, indexColumn, indexRow);
        }

        #endregion
    }
}
