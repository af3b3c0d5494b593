/*
 * Displays a list of IResult items in two grids on separate tabs, one for OK items and one for
 * errors and warnings, with a summary text box and a button that copies the shown grid to the
 * clipboard. The one-list DisplayResults filters by result flags and passes both copies to the
 * three-list overload. That overload optionally frees the previous items, rebinds both grids, adds
 * or removes the results tab, picks the selected tab and shows or hides the copy button. Tab Enter
 * handlers keep only one grid visible at a time. ExpliciteDipose frees the bound items before base
 * disposal, while Dispose(bool) releases the designer container.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using DordeVel.UI.CommonControls;


namespace DordeVel.UI
{
    /// <summary>
    /// Cette User Control permet d'afficher les résultats dans une grille
    /// </summary>
    [ToolboxItem(true)]
    public class ResultsUserControl : OxViewUserControl
    {
        /// <summary>
        /// Backing field for FreeDataSource, false by default; while false, InnerFreeDataSource
        /// does nothing, and DisplayResults only replaces the bindings, leaving the earlier items
        /// to whoever owns them.
        /// </summary>
        private bool freeDataSource;

        /// <summary>
        /// Designer container, released in Dispose(bool) only when it is not null.
        /// </summary>
        private IContainer components;
        private TabControl resultTabControl;
        private TabPage resultsTabPage;
        private MiroVanGridView resultDataGridView;
        private TabPage errosWarningsTabPage;
        private MiroVanGridView errorsWarningDataGridView;
        private OxButton copyToClipBoardButton;
        private OxTextBox resultTextBox;
        private BindingSource resultServiceBindingSource;
        private DataGridViewCheckBoxColumn isErrorDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn isWarningDataGridViewCheckBoxColumn;
        private DataGridViewCheckBoxColumn isOkDataGridViewCheckBoxColumn;
        private DataGridViewTextBoxColumn statusCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn statusSubCodeDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn detailsExceptionDataGridViewTextBoxColumn;
        /// <summary>
        /// The columns ending in 1 are the errors grid's own set: a DataGridViewColumn can belong
        /// to only one grid, so each grid needs seven columns of its own, bound to the same
        /// property names.
        /// </summary>
        private DataGridViewCheckBoxColumn isErrorDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn isWarningDataGridViewCheckBoxColumn1;
        private DataGridViewCheckBoxColumn isOkDataGridViewCheckBoxColumn1;
        private DataGridViewTextBoxColumn statusCodeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn statusSubCodeDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn errorDetailsDataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn detailsExceptionDataGridViewTextBoxColumn1;

        /// <summary>
        /// When true, the items bound to both grids are disposed and unbound on each new display
        /// and on explicit disposal.
        /// </summary>
        [DefaultValue(false)]
        [Category("Valnetia")]
        [Description("Memory Optimization")]
        public bool FreeDataSource
        {
            get { return freeDataSource; }
            set { freeDataSource = value; }
        }

        /// <summary>
        /// The errors grid is released before the results grid; if DisposeAll throws for the first,
        /// the second stays bound, and the exception reaches the caller.
        /// </summary>
        private void InnerFreeDataSource()
        {
            if (FreeDataSource)
            {
                // Both grids start bound to the shared resultServiceBindingSource, so this cast
                // relies on DisposeAll accepting whatever source is bound at that moment,
                // including that one.
                CollectionUtils.DisposeAll((IEnumerable)errorsWarningDataGridView.DataSource);
                errorsWarningDataGridView.DataSource = null;

                CollectionUtils.DisposeAll((IEnumerable)resultDataGridView.DataSource);
                resultDataGridView.DataSource = null;
            }
        }

        /// <summary>
        /// The release runs in try so that the base disposal still happens if freeing the bound
        /// items throws.
        /// </summary>
        protected override void ExpliciteDipose()
        {
            try
            {
                InnerFreeDataSource();
            }
            finally
            {
                base.ExpliciteDipose();
            }
        }

        public ResultsUserControl()
        {
            InitializeComponent();
        }

        public void DisplayResults(IList<IResult> resultService, string results)
        {
            // The same input list is filtered twice, once for the OK flag and once for Error or
            // Warning, so each grid gets only the items the helper matches to its flags.
            var resultsOnly = ResultServiceHelper.FilterResultService(resultService, BindingFlagsResult.OK);
            var errorsWarningService = ResultServiceHelper.FilterResultService(resultService, BindingFlagsResult.Error | BindingFlagsResult.Warning);

            // The filtered sequences are copied into new lists, so the grids bind to lists this
            // control built, not to the caller's list.
            DisplayResults(new List<IResult>(resultsOnly), new List<IResult>(errorsWarningService), results);
        }

        public void DisplayResults(
            IList<IResult> resultService,
            IList<IResult> errorsWarningService,
            string results)
        {
            // Frees and unbinds the previous lists before rebinding, so with FreeDataSource set
            // the items shown by the last call are disposed here; callers must not reuse them
            // afterwards.
            InnerFreeDataSource();
            // A null list is treated like an empty one. For example, 3 results and 0 errors add
            // and bind the results tab, select it, and show the copy button.
            if (resultService != null && resultService.Count > 0)
            {
                // Without this check, two calls in a row with results would add the page twice.
                // When it is re-added, Add puts it at the end, after the errors tab.
                if (!resultTabControl.TabPages.Contains(resultsTabPage))
                {
                    resultTabControl.TabPages.Add(resultsTabPage);
                }
                resultDataGridView.DataSource = resultService;
                // Permet de sélectionner la tabPage des résultats lorsqu'on n'a pas d'erreurs et qu'on a des résultats
                if (errorsWarningService == null || errorsWarningService.Count == 0)
                {
                    resultTabControl.SelectedTab = resultsTabPage;
                }
            }
            else
            {
                // The results tab is removed rather than emptied when there is nothing to show;
                // the branch above puts it back on a later call with results.
                resultTabControl.TabPages.Remove(resultsTabPage);
            }

            // Rebound on every call, so a call without errors or warnings leaves none of an earlier
            // call's in the grid.
            errorsWarningDataGridView.DataSource = errorsWarningService;
            if (errorsWarningService != null && errorsWarningService.Count > 0)
            {
                // Selected after the results branch, so when both lists have items the errors tab
                // is the one left shown.
                resultTabControl.SelectedTab = errosWarningsTabPage;
                // Selected by code, the page is not entered, and under Mono not shown when it takes
                // the index of the removed results tab: its grid is shown here.
                errosWarningsTabPage.Show();
                // Calling the handler directly makes the errors grid visible and hides the results
                // grid, the same swap a click on the tab would make.
                errosWarningsTabPage_Enter(errosWarningsTabPage, EventArgs.Empty);
            }

            // Set on every call, so a null or empty summary clears the previous text.
            resultTextBox.Text = results;

            // The button shows only when at least one of the two lists has an item; with both null
            // or empty there is nothing to copy.
            if ((errorsWarningService != null && errorsWarningService.Count > 0)
                || (resultService != null && resultService.Count > 0))
                copyToClipBoardButton.Visible = true;
            else
                copyToClipBoardButton.Visible = false;
        }

        #region Overrides of OxViewUserControl

        /// <summary>
        /// This control only displays results and never creates an entity, so it returns null.
        /// </summary>
        protected override object OnNewEntity(EventArgs e)
        {
            return null;
        }

        #endregion

        private void copyToClipBoardButton_Click(object sender, EventArgs e)
        {
            // Copies whichever grid belongs to the selected tab; any other selection falls back to
            // the results grid.
            if (resultTabControl.SelectedTab == errosWarningsTabPage)
                errorsWarningDataGridView.CopyClipboard(false, true);
            else
                resultDataGridView.CopyClipboard(false, true);
        }

        /// <summary>
        /// Only the grid of the entered tab is made visible, and the other one hidden.
        /// </summary>
        private void resultsTabPage_Enter(object sender, EventArgs e)
        {
            resultDataGridView.Visible = true;
            errorsWarningDataGridView.Visible = false;
        }

        /// <summary>
        /// Mirror of resultsTabPage_Enter. DisplayResults also calls it directly whenever it
        /// selects this tab by code.
        /// </summary>
        private void errosWarningsTabPage_Enter(object sender, EventArgs e)
        {
            errorsWarningDataGridView.Visible = true;
            resultDataGridView.Visible = false;
        }

        /// <summary>
        /// Releases the designer container only when disposing is true, meaning a call from Dispose
        /// rather than from a finalizer, and always defers to the base afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tab control, both grids with their columns, the button and the text box.
        /// Layout and captions come from ApplyResources. Columns are not generated, so each grid
        /// shows only the seven columns listed, matched to IResult properties by DataPropertyName.
        /// Both grids start on resultServiceBindingSource, typed to ResultService, which gives an
        /// empty list with that type's properties until DisplayResults binds real lists. The errors
        /// grid uses red text and 50-pixel rows, so wrapped ErrorDetails text has room. Layout is
        /// suspended during setup and resumed at the end, so it is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ResultsUserControl));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            this.resultTabControl = new TabControl();
            this.resultsTabPage = new TabPage();
            this.resultDataGridView = new MiroVanGridView();
            this.isErrorDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.isWarningDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.isOkDataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
            this.statusCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.statusSubCodeDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.errorDetailsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.detailsExceptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.resultServiceBindingSource = new BindingSource();
            this.errosWarningsTabPage = new TabPage();
            this.errorsWarningDataGridView = new MiroVanGridView();
            this.isErrorDataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.isWarningDataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.isOkDataGridViewCheckBoxColumn1 = new DataGridViewCheckBoxColumn();
            this.statusCodeDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.statusSubCodeDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.errorDetailsDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.detailsExceptionDataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
            this.copyToClipBoardButton = new OxButton();
            this.resultTextBox = new OxTextBox();
            this.resultTabControl.SuspendLayout();
            this.resultsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.resultDataGridView)).BeginInit();
            ((ISupportInitialize)(this.resultServiceBindingSource)).BeginInit();
            this.errosWarningsTabPage.SuspendLayout();
            ((ISupportInitialize)(this.errorsWarningDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // resultTabControl
            // 
            resources.ApplyResources(this.resultTabControl, "resultTabControl");
            this.resultTabControl.Controls.Add(this.resultsTabPage);
            this.resultTabControl.Controls.Add(this.errosWarningsTabPage);
            this.resultTabControl.Name = "resultTabControl";
            this.resultTabControl.SelectedIndex = 0;
            // 
            // resultsTabPage
            // 
            resources.ApplyResources(this.resultsTabPage, "resultsTabPage");
            this.resultsTabPage.Controls.Add(this.resultDataGridView);
            this.resultsTabPage.Name = "resultsTabPage";
            this.resultsTabPage.UseVisualStyleBackColor = true;
            this.resultsTabPage.Enter += new EventHandler(this.resultsTabPage_Enter);
            // 
            // resultDataGridView
            // 
            resources.ApplyResources(this.resultDataGridView, "resultDataGridView");
            this.resultDataGridView.AllowUserToAddRows = false;
            this.resultDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.Lavender;
            dataGridViewCellStyle1.ForeColor = Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = Color.White;
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            this.resultDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.resultDataGridView.AutoGenerateColumns = false;
            this.resultDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.resultDataGridView.BackgroundColor = SystemColors.Window;
            this.resultDataGridView.BorderStyle = BorderStyle.None;
            this.resultDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.resultDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.resultDataGridView.ColumnHeadersVisible = false;
            this.resultDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.isErrorDataGridViewCheckBoxColumn,
            this.isWarningDataGridViewCheckBoxColumn,
            this.isOkDataGridViewCheckBoxColumn,
            this.statusCodeDataGridViewTextBoxColumn,
            this.statusSubCodeDataGridViewTextBoxColumn,
            this.errorDetailsDataGridViewTextBoxColumn,
            this.detailsExceptionDataGridViewTextBoxColumn});
            this.resultDataGridView.DataSource = this.resultServiceBindingSource;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle2.ForeColor = Color.FromArgb(32, 31, 53);
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.resultDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.resultDataGridView.GridColor = Color.Black;
            this.resultDataGridView.MultiSelect = false;
            this.resultDataGridView.Name = "resultDataGridView";
            this.resultDataGridView.ReadOnly = true;
            this.resultDataGridView.RowHeadersVisible = false;
            this.resultDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.resultDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // isErrorDataGridViewCheckBoxColumn
            // 
            this.isErrorDataGridViewCheckBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.isErrorDataGridViewCheckBoxColumn.DataPropertyName = "IsError";
            resources.ApplyResources(this.isErrorDataGridViewCheckBoxColumn, "isErrorDataGridViewCheckBoxColumn");
            this.isErrorDataGridViewCheckBoxColumn.Name = "isErrorDataGridViewCheckBoxColumn";
            this.isErrorDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isWarningDataGridViewCheckBoxColumn
            // 
            this.isWarningDataGridViewCheckBoxColumn.DataPropertyName = "IsWarning";
            resources.ApplyResources(this.isWarningDataGridViewCheckBoxColumn, "isWarningDataGridViewCheckBoxColumn");
            this.isWarningDataGridViewCheckBoxColumn.Name = "isWarningDataGridViewCheckBoxColumn";
            this.isWarningDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // isOkDataGridViewCheckBoxColumn
            // 
            this.isOkDataGridViewCheckBoxColumn.DataPropertyName = "IsOk";
            resources.ApplyResources(this.isOkDataGridViewCheckBoxColumn, "isOkDataGridViewCheckBoxColumn");
            this.isOkDataGridViewCheckBoxColumn.Name = "isOkDataGridViewCheckBoxColumn";
            this.isOkDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // statusCodeDataGridViewTextBoxColumn
            // 
            this.statusCodeDataGridViewTextBoxColumn.DataPropertyName = "StatusCode";
            resources.ApplyResources(this.statusCodeDataGridViewTextBoxColumn, "statusCodeDataGridViewTextBoxColumn");
            this.statusCodeDataGridViewTextBoxColumn.Name = "statusCodeDataGridViewTextBoxColumn";
            this.statusCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // statusSubCodeDataGridViewTextBoxColumn
            // 
            this.statusSubCodeDataGridViewTextBoxColumn.DataPropertyName = "StatusSubCode";
            resources.ApplyResources(this.statusSubCodeDataGridViewTextBoxColumn, "statusSubCodeDataGridViewTextBoxColumn");
            this.statusSubCodeDataGridViewTextBoxColumn.Name = "statusSubCodeDataGridViewTextBoxColumn";
            this.statusSubCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // errorDetailsDataGridViewTextBoxColumn
            // 
            this.errorDetailsDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.errorDetailsDataGridViewTextBoxColumn.DataPropertyName = "ErrorDetails";
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.errorDetailsDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.errorDetailsDataGridViewTextBoxColumn, "errorDetailsDataGridViewTextBoxColumn");
            this.errorDetailsDataGridViewTextBoxColumn.Name = "errorDetailsDataGridViewTextBoxColumn";
            this.errorDetailsDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // detailsExceptionDataGridViewTextBoxColumn
            // 
            this.detailsExceptionDataGridViewTextBoxColumn.DataPropertyName = "DetailsException";
            resources.ApplyResources(this.detailsExceptionDataGridViewTextBoxColumn, "detailsExceptionDataGridViewTextBoxColumn");
            this.detailsExceptionDataGridViewTextBoxColumn.Name = "detailsExceptionDataGridViewTextBoxColumn";
            this.detailsExceptionDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // resultServiceBindingSource
            // 
            this.resultServiceBindingSource.DataSource = typeof(ResultService);
            // 
            // errosWarningsTabPage
            // 
            resources.ApplyResources(this.errosWarningsTabPage, "errosWarningsTabPage");
            this.errosWarningsTabPage.Controls.Add(this.errorsWarningDataGridView);
            this.errosWarningsTabPage.Name = "errosWarningsTabPage";
            this.errosWarningsTabPage.UseVisualStyleBackColor = true;
            this.errosWarningsTabPage.Enter += new EventHandler(this.errosWarningsTabPage_Enter);
            // 
            // errorsWarningDataGridView
            // 
            resources.ApplyResources(this.errorsWarningDataGridView, "errorsWarningDataGridView");
            this.errorsWarningDataGridView.AllowUserToAddRows = false;
            this.errorsWarningDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle4.BackColor = Color.LightGray;
            dataGridViewCellStyle4.ForeColor = Color.Red;
            dataGridViewCellStyle4.SelectionBackColor = Color.White;
            dataGridViewCellStyle4.SelectionForeColor = Color.Red;
            this.errorsWarningDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.errorsWarningDataGridView.AutoGenerateColumns = false;
            this.errorsWarningDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.errorsWarningDataGridView.BackgroundColor = SystemColors.Window;
            this.errorsWarningDataGridView.BorderStyle = BorderStyle.None;
            this.errorsWarningDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.errorsWarningDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.errorsWarningDataGridView.ColumnHeadersVisible = false;
            this.errorsWarningDataGridView.Columns.AddRange(new DataGridViewColumn[] {
            this.isErrorDataGridViewCheckBoxColumn1,
            this.isWarningDataGridViewCheckBoxColumn1,
            this.isOkDataGridViewCheckBoxColumn1,
            this.statusCodeDataGridViewTextBoxColumn1,
            this.statusSubCodeDataGridViewTextBoxColumn1,
            this.errorDetailsDataGridViewTextBoxColumn1,
            this.detailsExceptionDataGridViewTextBoxColumn1});
            this.errorsWarningDataGridView.DataSource = this.resultServiceBindingSource;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.Silver;
            dataGridViewCellStyle5.Font = new Font("Tahoma", 8.25F);
            dataGridViewCellStyle5.ForeColor = Color.FromArgb(32, 31, 53);
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Red;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            this.errorsWarningDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            this.errorsWarningDataGridView.GridColor = Color.Black;
            this.errorsWarningDataGridView.MultiSelect = false;
            this.errorsWarningDataGridView.Name = "errorsWarningDataGridView";
            this.errorsWarningDataGridView.ReadOnly = true;
            this.errorsWarningDataGridView.RowHeadersVisible = false;
            this.errorsWarningDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.errorsWarningDataGridView.RowTemplate.Height = 50;
            this.errorsWarningDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // isErrorDataGridViewCheckBoxColumn1
            // 
            this.isErrorDataGridViewCheckBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.isErrorDataGridViewCheckBoxColumn1.DataPropertyName = "IsError";
            dataGridViewCellStyle6.NullValue = false;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            this.isErrorDataGridViewCheckBoxColumn1.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.isErrorDataGridViewCheckBoxColumn1, "isErrorDataGridViewCheckBoxColumn1");
            this.isErrorDataGridViewCheckBoxColumn1.Name = "isErrorDataGridViewCheckBoxColumn1";
            this.isErrorDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // isWarningDataGridViewCheckBoxColumn1
            // 
            this.isWarningDataGridViewCheckBoxColumn1.DataPropertyName = "IsWarning";
            resources.ApplyResources(this.isWarningDataGridViewCheckBoxColumn1, "isWarningDataGridViewCheckBoxColumn1");
            this.isWarningDataGridViewCheckBoxColumn1.Name = "isWarningDataGridViewCheckBoxColumn1";
            this.isWarningDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // isOkDataGridViewCheckBoxColumn1
            // 
            this.isOkDataGridViewCheckBoxColumn1.DataPropertyName = "IsOk";
            resources.ApplyResources(this.isOkDataGridViewCheckBoxColumn1, "isOkDataGridViewCheckBoxColumn1");
            this.isOkDataGridViewCheckBoxColumn1.Name = "isOkDataGridViewCheckBoxColumn1";
            this.isOkDataGridViewCheckBoxColumn1.ReadOnly = true;
            // 
            // statusCodeDataGridViewTextBoxColumn1
            // 
            this.statusCodeDataGridViewTextBoxColumn1.DataPropertyName = "StatusCode";
            resources.ApplyResources(this.statusCodeDataGridViewTextBoxColumn1, "statusCodeDataGridViewTextBoxColumn1");
            this.statusCodeDataGridViewTextBoxColumn1.Name = "statusCodeDataGridViewTextBoxColumn1";
            this.statusCodeDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // statusSubCodeDataGridViewTextBoxColumn1
            // 
            this.statusSubCodeDataGridViewTextBoxColumn1.DataPropertyName = "StatusSubCode";
            resources.ApplyResources(this.statusSubCodeDataGridViewTextBoxColumn1, "statusSubCodeDataGridViewTextBoxColumn1");
            this.statusSubCodeDataGridViewTextBoxColumn1.Name = "statusSubCodeDataGridViewTextBoxColumn1";
            this.statusSubCodeDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // errorDetailsDataGridViewTextBoxColumn1
            // 
            this.errorDetailsDataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.errorDetailsDataGridViewTextBoxColumn1.DataPropertyName = "ErrorDetails";
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            this.errorDetailsDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(this.errorDetailsDataGridViewTextBoxColumn1, "errorDetailsDataGridViewTextBoxColumn1");
            this.errorDetailsDataGridViewTextBoxColumn1.Name = "errorDetailsDataGridViewTextBoxColumn1";
            this.errorDetailsDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // detailsExceptionDataGridViewTextBoxColumn1
            // 
            this.detailsExceptionDataGridViewTextBoxColumn1.DataPropertyName = "DetailsException";
            resources.ApplyResources(this.detailsExceptionDataGridViewTextBoxColumn1, "detailsExceptionDataGridViewTextBoxColumn1");
            this.detailsExceptionDataGridViewTextBoxColumn1.Name = "detailsExceptionDataGridViewTextBoxColumn1";
            this.detailsExceptionDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // copyToClipBoardButton
            // 
            resources.ApplyResources(this.copyToClipBoardButton, "copyToClipBoardButton");
            this.copyToClipBoardButton.ButtonStyle = BorderStyles.HotFlat;
            this.copyToClipBoardButton.Cursor = Cursors.Hand;
            this.copyToClipBoardButton.Name = "copyToClipBoardButton";
            this.copyToClipBoardButton.UseVisualStyleBackColor = true;
            this.copyToClipBoardButton.Click += new EventHandler(this.copyToClipBoardButton_Click);
            // 
            // resultTextBox
            // 
            resources.ApplyResources(this.resultTextBox, "resultTextBox");
            this.resultTextBox.Name = "resultTextBox";
            // 
            // ResultsUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.resultTabControl);
            this.Controls.Add(this.copyToClipBoardButton);
            this.Controls.Add(this.resultTextBox);
            this.Name = "ResultsUserControl";
            this.resultTabControl.ResumeLayout(false);
            this.resultsTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.resultDataGridView)).EndInit();
            ((ISupportInitialize)(this.resultServiceBindingSource)).EndInit();
            this.errosWarningsTabPage.ResumeLayout(false);
            ((ISupportInitialize)(this.errorsWarningDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
