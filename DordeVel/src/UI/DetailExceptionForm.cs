/*
 * Reports an error in two steps: a static ShowError asks the user in a Yes/No box, and only on Yes
 * builds and shows the detail form. The args overload returns early when no error is reported and
 * otherwise calls the string/Exception overload. The private constructor fills a read-only rich
 * text box once. The copy button and the shared context menu both put that same text on the
 * clipboard.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCDiagnostics;
using Ox.Sys.OxComponentModel;
using DordeVel.Helpers;
using DordeVel.Resources;
using DordeVel.UI.CommonControls;
using Ox.Sys.ModelException;

namespace DordeVel.UI
{
    /// <summary>
    /// Modal, top-most dialog that shows the runtime environment and the full exception text, with
    /// copying to the clipboard from a button or a context menu.
    /// </summary>
    [ToolboxItem(false)]
    public class DetailExceptionForm : OxForm
    {
        #region Variables

        private IContainer components;
        private OxRichTextBox DetailErrorRichTextBox;
        private OxButton copyToClipBoardButton;
        private ContextMenuStrip ActionsContextMenuStrip;
        private ToolStripMenuItem copyToolStripMenuItem;

        #endregion

        #region PUBLICS STATIQUES METHODS

        /// <summary>
        /// Shows nothing when the args report no error; otherwise it uses the result's error
        /// details and exception.
        /// </summary>
        public static void ShowError(Form owner, IOxAppDomainErrorArgs args)
        {
            if (!args.IsError) return;
            ShowError(owner, args.Result.ErrorDetails, args.Result.Error);
        }

        /// <summary>
        /// The user is first asked in a top-most Yes/No box. The detail form opens only on Yes and
        /// is disposed when it closes.
        /// </summary>
        public static void ShowError(Form owner, string errorDetail, Exception error)
        {
            // The caller's detail text, a CRLF break, then the localized question. A null
            // errorDetail leaves just the break and the question, because string concatenation
            // treats null as empty.
            string message = errorDetail + "\r\n" + SR.ThreadException_ErrorDetail;

            if (WFMessageBoxUtils.Show(owner, message, SR.ThreadException_Error, MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxStyle.TopMost) == DialogResult.Yes)
            {
                using (DetailExceptionForm dialog = new DetailExceptionForm(error))
                {
                    // The owner is used only for the message box; the detail form is shown without
                    // an owner.
                    dialog.ShowDialog();
                }
            }

        }


        #endregion

        #region CONSTRUCTORS

        /// <summary>
        /// Builds the controls with an empty text box; ShowError uses the constructor that takes
        /// the exception.
        /// </summary>
        private DetailExceptionForm()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// The text is the runtime environment on its own line, followed by the exception rendered
        /// by ErreursUtils.ExceptionToString.
        /// </summary>
        private DetailExceptionForm(Exception error)
        {
            InitializeComponent();

            StringBuilder builder = new StringBuilder();

            builder.AppendLine(ITCRuntimeEnvironmentInfos.GetRuntimeEnvironment());
            builder.Append(ErreursUtils.ExceptionToString(error, true));

            // Set once here. The text box is read-only, so what the user sees is exactly what gets
            // copied.
            this.DetailErrorRichTextBox.Text = builder.ToString();
        }

        #endregion

        #region EVENTS METHODS

        private void copyToClipBoardButton_Click(object sender, EventArgs e)
        {
            // Clipboard failures are swallowed, so a busy clipboard never raises an error from
            // inside the error dialog.
            try
            {
                // Copies the whole text, not the current selection.
                Clipboard.SetDataObject(this.DetailErrorRichTextBox.Text);
            }
            catch 
            { }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the button handler, which ignores its sender.
            copyToClipBoardButton_Click(null, e);
        }


        #endregion

        #region Designer

        /// <summary>
        /// Releases the designer component container, if one was created, before the base form
        /// cleanup.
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
        /// ActionsContextMenuStrip is attached to the text box, the button and the form itself, so
        /// a right-click anywhere offers Copy. Captions, sizes and positions come from the form's
        /// resources through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DetailExceptionForm));
            this.DetailErrorRichTextBox = new OxRichTextBox();
            this.ActionsContextMenuStrip = new ContextMenuStrip();
            this.copyToolStripMenuItem = new ToolStripMenuItem();
            this.copyToClipBoardButton = new OxButton();
            this.ActionsContextMenuStrip.SuspendLayout();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // DetailErrorRichTextBox
            // 
            resources.ApplyResources(this.DetailErrorRichTextBox, "DetailErrorRichTextBox");
            this.DetailErrorRichTextBox.BackColor = System.Drawing.Color.White;
            this.DetailErrorRichTextBox.BorderStyle = BorderStyle.None;
            this.DetailErrorRichTextBox.ContextMenuStrip = this.ActionsContextMenuStrip;
            this.DetailErrorRichTextBox.Name = "DetailErrorRichTextBox";
            this.DetailErrorRichTextBox.ReadOnly = true;
            // 
            // ActionsContextMenuStrip
            // 
            resources.ApplyResources(this.ActionsContextMenuStrip, "ActionsContextMenuStrip");
            this.ActionsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.ActionsContextMenuStrip.Name = "ActionsContextMenuStrip";
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // copyToClipBoardButton
            // 
            resources.ApplyResources(this.copyToClipBoardButton, "copyToClipBoardButton");
            this.copyToClipBoardButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.copyToClipBoardButton.ContextMenuStrip = this.ActionsContextMenuStrip;
            this.copyToClipBoardButton.Cursor = Cursors.Hand;
            this.copyToClipBoardButton.Name = "copyToClipBoardButton";
            this.copyToClipBoardButton.UseVisualStyleBackColor = true;
            this.copyToClipBoardButton.Click += new EventHandler(this.copyToClipBoardButton_Click);
            // 
            // DetailExceptionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ContextMenuStrip = this.ActionsContextMenuStrip;
            this.Controls.Add(this.copyToClipBoardButton);
            this.Controls.Add(this.DetailErrorRichTextBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DetailExceptionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.ActionsContextMenuStrip.ResumeLayout(false);
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
